/*
 * Keeps an ordered list of ViewDataHandler objects and finds one by position, by case-insensitive
 * name or by exact runtime type.
 */
namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
	using System;
	using System.Collections;
	
	public class ViewDataHandlers : CollectionBase
	{

		public void Add(ViewDataHandler viewdatahandler)
		{
			List.Add(viewdatahandler);
		}

		public ViewDataHandler this[int index]
		{
			get
			{
				return (ViewDataHandler)List[index];
			}
		}


		public ViewDataHandler this[string viewDataHandlerName]
		{
			get
			{
				foreach(ViewDataHandler viewdatahandler in List)
				{
					// The first handler whose name matches, ignoring case, is returned; null means
					// none matched.
					if(String.Compare(viewdatahandler.ViewDataHandlerName, viewDataHandlerName, true) == 0)
					{
						return viewdatahandler;
					}
				}
				return null;
			}
		}

		public ViewDataHandler this[Type ViewDataHandlerType]
		{
			get
			{
				foreach( ViewDataHandler viewdatahandler in List)
				{
					// Only exact type equality counts, so a handler of a derived type does not
					// match its base type.
					if(viewdatahandler.GetType().Equals(ViewDataHandlerType))
					{
						return viewdatahandler;
					}
				}
				return null;
			}
		}
	}
}
