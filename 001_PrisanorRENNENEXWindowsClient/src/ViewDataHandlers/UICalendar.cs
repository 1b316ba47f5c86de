/*
 * UICalendar wraps a platform Calendar for grid binding and formats its validity span as text;
 * UICalendars is the bindable list of these wrappers. Assigning Calendars clears the list and
 * refills it only when a User with a nonzero ID is set, then raises a Reset ListChanged, so User
 * must be set first. Setting User to null empties the list through the Calendars setter. Each
 * UICalendar holds its owning list to read the User's language.
 */
using System;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;
using System.ComponentModel; 
using Janus.Windows.GridEX;
using System.Collections;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
	/// <summary>
	/// Summary description for UICalendar.
	/// </summary>
	internal class UICalendar
	{
		private UICalendars mCalendars;
		private Calendar mCalendar;
		string mCalendarPeriod;

		#region "Constuctors"
		public UICalendar(UICalendars calendars, Calendar calendar)
		{
			mCalendars = calendars;
			mCalendar = calendar;
		}
		#endregion

		public Calendar Calendar
		{
			get
			{
				return mCalendar;
			}
			set
			{
				mCalendar = value;
			}
		}
		public string CalendarPeriod
		{
			get
			{
				// Without a calendar or a signed-in user (ID 0), the span is an empty string.
				if (mCalendar != null && mCalendars.User != null && mCalendars.User.UserID != 0)
				{
					mCalendarPeriod = "";
					// A start in or before the SQL Server minimum year is shown as the localized
					// FirstCalendar text, not as a date.
					if (mCalendar.CalendarStart.Year <= ProjectConstants.SQL_SERVER_MINIMUM_DATE.Year)
					{
						mCalendarPeriod = LocalizationFunctions.GetLocalizedText(mCalendars.User.Language, "Common", "FirstCalendar");
					}
					else
					{
						mCalendarPeriod = mCalendar.CalendarStart.ToShortDateString();
					}

					// An end within a year of the SQL Server maximum counts as open-ended, giving
					// a result like "<start> -> <PresentCalendar text>".
					if (mCalendar.CalendarEnd >= ProjectConstants.SQL_SERVER_MAXIMUM_DATE.AddYears(-1))
					{
						mCalendarPeriod = mCalendarPeriod + " -> " + LocalizationFunctions.GetLocalizedText(mCalendars.User.Language, "Common", "PresentCalendar");
					}
					else
					{
						mCalendarPeriod = mCalendarPeriod + " -> " + mCalendar.CalendarEnd.ToShortDateString();
					}

				}
				else
				{
					mCalendarPeriod = "";
				}
				return mCalendarPeriod;
			}
		}
	}

	#region "UICalendars"

	/// <summary>
	/// Bindable list that allows add, edit and remove but not sorting or searching; the unsupported
	/// members throw NotSupportedException.
	/// </summary>
	internal class UICalendars : CollectionBase, System.ComponentModel.IBindingList
	{
		// Implement IBindingList
		#region "IBindingList"
		ListChangedEventHandler onListChanged;

		// Default invoker method
		protected virtual void OnListChanged(ListChangedEventArgs ev) 
		{
			if (onListChanged != null) 
			{
				onListChanged(this, ev);
			}
		}
	
		// Expose the event
		event ListChangedEventHandler IBindingList.ListChanged 
		{
			add {
				onListChanged += value;
			}
			remove {
				onListChanged -= value;
			}
		}
	
		// Capabilities
		bool IBindingList.AllowEdit 
		{
			get{ return true; }
		}

		bool IBindingList.AllowNew 
		{
			get{ return true; }
		}

		bool IBindingList.AllowRemove 
		{
			get{ return true; }
		}

		bool IBindingList.SupportsChangeNotification 
		{
			get{ return true; }
		}

		bool IBindingList.SupportsSearching 
		{
			get{ return false; }
		}

		bool IBindingList.SupportsSorting 
		{
			get{ return false; }
		}
		// Methods

		object IBindingList.AddNew()
		{
			// The new item wraps a fresh Calendar and is added through List, and no ListChanged is
			// raised here.
			UICalendar item = new UICalendar(this, new Calendar());
			List.Add(item);
			return item;
		}

		// Unsupported properties
		bool IBindingList.IsSorted 
		{
			get{ throw new NotSupportedException(); }
		}

		ListSortDirection IBindingList.SortDirection 
		{
			get{ throw new NotSupportedException(); }
		}

		PropertyDescriptor IBindingList.SortProperty 
		{
			get{ throw new NotSupportedException(); }
		}

		// Unsupported methods
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.ApplySort(
			PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}

		#endregion	

		public UICalendar AddNew()
		{
			return (UICalendar)((IBindingList)this).AddNew();
		}
		private User mUser;
		public User User
		{
			get
			{
				return mUser;
			}
			set
			{
				mUser = value;
				// Setting the user to null also clears the list.
				if (mUser == null) 
				{ Calendars = null; }
			}
		}
		private Calendars mCalendars;
		public Calendars Calendars
		{
			get
			{
				return mCalendars;
			}
			set
			{
				mCalendars = value;
				// Clearing InnerList skips CollectionBase's change hooks; the Reset raised below
				// tells bound controls to reload.
				this.InnerList.Clear();
				if (mCalendars != null && mUser != null && mUser.UserID != 0)
				{
					foreach (Calendar cal in mCalendars)
					{
						UICalendar newCalendar = new UICalendar(this, cal);
						this.Add(newCalendar);
					}
				}
				this.OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
			}
		}

		public void Add(UICalendar calendar)
		{
			List.Add(calendar); 
		}
		public UICalendar this[int index]
		{
			get
			{
				// An index out of range returns null and does not throw.
				if (index >= 0 && index < List.Count)
					return (UICalendar)List[index];
				return null;
			}
		}
		private System.ComponentModel.ListChangedEventArgs resetEvent = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1);
	}

	#endregion
}
