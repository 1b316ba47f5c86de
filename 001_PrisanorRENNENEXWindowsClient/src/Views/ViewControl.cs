/*
 * Base class for the main window's views. It stores the user, view type, colour settings and
 * hosting panel that the main form assigns, and raises DataChanged when asked to. It gives
 * do-nothing defaults for printing, ribbon merging, unsaved-change checks and settings, which
 * subclasses override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Base of every view hosted in a main-window panel. DeactivateView does not unmerge the host
    /// ribbon: ViewController unmerges before the next view merges its own.
    /// </summary>
    public class ViewControl : UserControl
    {
        public delegate void DataChange(object sender, MBSDataType dataType);
        public event DataChange DataChanged;

        private User mUser;
        private ViewDataHandlerType mViewType;
        private string office2007ColorScheme;
        private Color office2007CustomColor;

        public ViewControl() : base()
        {
        }

        /// <summary>
        /// Raises DataChanged with the given sender and data type; with no subscribers the call
        /// does nothing.
        /// </summary>
        public void OnDataChange(object sender, MBSDataType dataType)
        {
            if (DataChanged != null)
                DataChanged(sender, dataType);
        }

        public virtual User User
        {
            get { return mUser; }
            set { mUser = value; }
        }

        public virtual ViewDataHandlerType ViewType
        {
            get { return mViewType; }
            set { mViewType = value; }
        }

        public virtual string Office2007ColorScheme
        {
            get { return office2007ColorScheme; }
            set { office2007ColorScheme = value; }
        }

        public virtual Color Office2007CustomColor
        {
            get { return office2007CustomColor; }
            set { office2007CustomColor = value; }
        }

        public bool IsActive { get; set; }
        public bool DontRefresh { get; set; }
        public UIPanel Panel { get; set; }
        public ViewDataHandler ViewDataHandler { get; set; }
        public MBSDataType ViewDataType { get; set; }
        public string ViewName { get; set; }

        /// <summary>
        /// False by default, and Print and PrintPreview are empty, so a subclass must override them
        /// to print anything.
        /// </summary>
        public virtual bool Printable
        {
            get { return false; }
        }

        public virtual void Print()
        {
        }

        public virtual void PrintPreview(Form ownerForm)
        {
        }

        /// <summary>
        /// Null here, which makes RibbonRowChange do nothing for a view without its own ribbon.
        /// </summary>
        public virtual Ribbon RibbonControl
        {
            get { return null; }
        }

        /// <summary>
        /// The base ignores ribbonMerge and only sets IsActive; merging a ribbon is left to
        /// overrides.
        /// </summary>
        public virtual void ActivateView(Ribbon ribbonMerge)
        {
            IsActive = true;
        }

        public virtual void DeactivateView()
        {
            IsActive = false;
        }

        public void RibbonRowChange(int itemRows)
        {
            if (RibbonControl != null)
                RibbonControl.ItemRows = itemRows;
        }

        /// <summary>
        /// True means the caller may go on. AppIsClosing returns this value, so a view that
        /// overrides neither method never holds up closing.
        /// </summary>
        public virtual bool CheckUnsavedChanges()
        {
            return true;
        }

        public virtual bool AppIsClosing()
        {
            return CheckUnsavedChanges();
        }

        public virtual void SaveSettings()
        {
        }

        public virtual void ApplySettings()
        {
        }

        public virtual void RefreshUserSettings()
        {
        }
    }
}
