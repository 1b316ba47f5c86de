/*
 * Holds an ordered list of ViewControl objects in which reading past the end yields null and
 * adding null is ignored.
 */
namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
	using System;
	using System.Collections;
	using Prisanor.RENNENEX.WindowsClient.Views;

	public class ViewControls : CollectionBase
	{
		

		#region Constructors
		public ViewControls() : base()
		{
		}
		#endregion

		#region Properties
		public ViewControl this[int Index]
		{
			get
			{
				// Only an index at or past the count gives null; a negative index still throws
				// from the underlying list.
				if(Index>=this.List.Count)
					return null;
				else
					return (ViewControl)this.List[Index];
			}
		}
		#endregion

		#region Methods
		public ViewControl AddNewViewControl(ViewControl theControl)
		{
			// A null control is not stored, but it is still returned to the caller.
			if(theControl != null)
				this.List.Add(theControl);

			return theControl;
		}
		public void ClearList()
		{
			this.InnerList.Clear();
		}
	
		#endregion
	
	}
}
