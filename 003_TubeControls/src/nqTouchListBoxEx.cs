/*
 * Extends a list box so that changes to its item list raise one ItemsChanged event, and scroll
 * messages call OnNotifyScroll. WndProc watches the native add, insert, delete and reset messages:
 * it raises the event at once, or while in update mode only records that a change happened.
 * StopUpdate then raises a single event. The custom item collection wraps its AddRange in
 * StartUpdate and StopUpdate, so a bulk add causes at most one event instead of one per item.
 */
using System;
using System.Windows.Forms;

namespace TubeControls
{
	public class nqTouchListBoxEx : nqTouchListBox
	{
		#region Override

		/// <summary>
		/// The ListBox base builds its item collection through this method, so the event-raising
		/// collection replaces the standard one.
		/// </summary>
		protected override ObjectCollection CreateItemCollection()
		{
			CreateItems();
			return _items;
		}

		/// <summary>
		/// This hides the base Items property. AddRange must be called through this typed
		/// collection to get the update bracketing, because a call through a plain ObjectCollection
		/// reference runs the base AddRange.
		/// </summary>
		public nqExtendedObjectCollection Items
		{
			get { return base.Items as nqExtendedObjectCollection; }
		}
		
		public virtual void StartUpdate()
		{
			BeginUpdate();
			isUpdateMode = true;
		}

		public virtual void StopUpdate()
		{
			EndUpdate();
			isUpdateMode = false;
			// The deferred event fires only after EndUpdate and after update mode is cleared, and
			// the flag is reset so the next batch starts clean.
			if (isCollectionChangedDuringUpdateMode)
			{
				if(ItemsChanged != null)
				    ItemsChanged(this, EventArgs.Empty);
				isCollectionChangedDuringUpdateMode = false;
			}
		}
		
		public event EventHandler ItemsChanged = delegate { };

		protected override void WndProc(ref Message m)
		{
			const int WM_VSCROLL = 0x0115;
			const int LB_ADDSTRING = 0x0180;
			const int LB_INSERTSTRING = 0x0181;
			const int LB_DELETESTRING = 0x0182;
			const int LB_RESETCONTENT = 0x0184;
			const int LB_SETTOPINDEX = 0x0197;
			const int WM_REFLECT_VSCROLL = 0x2115;

			switch (m.Msg)
			{
				case LB_ADDSTRING:
				case LB_INSERTSTRING:
				case LB_DELETESTRING:
				case LB_RESETCONTENT:
					{
						// The event is raised before the message reaches the base handler, so
						// handlers run before the native list applies the change.
						if(!isUpdateMode)
						    ItemsChanged(this, EventArgs.Empty);
						else
						{
							isCollectionChangedDuringUpdateMode = true;
						}
						base.WndProc(ref m);
						break;
					}
				case WM_VSCROLL:
				case LB_SETTOPINDEX:
				case WM_REFLECT_VSCROLL:
					base.WndProc(ref m);
					OnNotifyScroll();
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}

		#endregion

		#region Additional

		protected virtual void CreateItems()
		{
			_items = new nqExtendedObjectCollection(this);
			_items.BeginAddRange += new Action(_items_BeginAddRange);
			_items.EndAddRange += new Action(_items_EndAddRange);
		}

		void _items_BeginAddRange()
		{
			StartUpdate();
		}

		void _items_EndAddRange()
		{
			StopUpdate();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				const int WS_VSCROLL = 0x00200000;
				CreateParams @params = base.CreateParams;
				if (!mShowScroll)
					@params.Style &= ~WS_VSCROLL;
				return @params;
			}
		}

		private bool isUpdateMode = false;
		private bool isCollectionChangedDuringUpdateMode = false;
		private nqExtendedObjectCollection _items;

		[System.ComponentModel.DefaultValue(false)]
		public bool ShowScrollbar
		{
			get { return mShowScroll; }
			set
			{
				if (value != mShowScroll)
				{
					mShowScroll = value;
					if (IsHandleCreated)
						RecreateHandle();
				}
			}
		}
		protected bool mShowScroll = false;
		#endregion
	}

	public class nqExtendedObjectCollection : ListBox.ObjectCollection
	{
		public event Action BeginAddRange;
		public event Action EndAddRange;

		public nqExtendedObjectCollection(ListBox owner)
			: base(owner)
		{ }

		public nqExtendedObjectCollection(ListBox owner, ListBox.ObjectCollection value)
			: base(owner, value)
		{ }

		public nqExtendedObjectCollection(ListBox owner, object[] value)
			: base(owner, value)
		{ }

		public new void AddRange(object[] items)
		{
			// Both events are raised around the base call, so listeners can open and close one
			// update batch for the whole range.
			if (BeginAddRange != null) BeginAddRange();
			base.AddRange(items);
			if (EndAddRange != null) EndAddRange();
		}
	}
}
