/*
 * Shows a very long array in a touch-friendly list by loading a window of at most 100 items into
 * an inner ListBox and sliding that ListBox vertically inside the control. listBoxItemOffset maps
 * window positions to array indexes. Dragging moves the ListBox's Top. On release, the window is
 * shifted to surround the visible rows, and Top is adjusted by the same amount so the view stays
 * put. Selection changes are forwarded as SelectedIndexChanged, except the spurious ones caused by
 * reloading.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TubeControls
{
	/// <summary>
	/// list box displaying a subset of all items.
	/// Can be used with pretty long lists, e.g. >100.000.
	/// 
	/// Particularly useful for touch screens as it allows
	/// a smooth kinetic scrolling effect.
	/// </summary>
	public partial class nqTouchScrollListBox : UserControl
	{
		public event EventHandler SelectedIndexChanged;

		public override Font Font
		{
			get { return listBox.Font; }
			set { listBox.Font = value; }
		}

		public object[] Items
		{
			get { return items; }
			set
			{
				items = value;
				if (items == null)
				{
					listBox.Items.Clear();
					// -1 marks that no window is loaded. With the list empty, SelectedIndex still
					// reports -1.
					listBoxItemOffset = -1;
				}
				else
				{
					LoadListBoxItems(0);
					listBoxItemOffset = 0;
				}
				listBox.Top = 0;
			}
		}

		public int SelectedIndex
		{
			get
			{
				if (listBox.SelectedIndex < 0)
					return -1;
				return listBox.SelectedIndex + listBoxItemOffset;
			}
			set
			{
				if (Items != null)
				{
					if (value < -1 || value >= Items.Length)
						throw new ArgumentOutOfRangeException();

					// The setter puts the target near the middle of the window. For example, value
					// 500 gives offset 450 and window index 50. A value of -1 gives offset 0 and
					// clears the selection.
					int newListBoxItemOffset = Math.Max(0, value - maxNumberOfItemsInListBox / 2);
					if (newListBoxItemOffset != listBoxItemOffset)
					{
						LoadListBoxItems(newListBoxItemOffset);
						listBoxItemOffset = newListBoxItemOffset;
					}
					listBox.SelectedIndex = value - listBoxItemOffset;
					CenterSelectedIndex();
				}
				else
				{
					if (value != -1)
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public object SelectedItem
		{
			get
			{
				if (SelectedIndex < 0)
					return null;
				return Items[SelectedIndex];
			}
			set
			{
				if (Items != null)
					SelectedIndex = Array.IndexOf<object>(Items, value);
				else
				{
					if (value != null)
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public string SelectedItemString
		{
			get
			{
				object so = SelectedItem;
				return so != null ? so.ToString() : null;
			}
		}

		private object[] items;
		private int listBoxItemOffset = -1;
		private const int maxNumberOfItemsInListBox = 100;
		private int MaxNumberOfVisibleItems
		{
			get { return Height / listBox.ItemHeight; }
		}

		private int MinTopPositionOfListBox
		{
			get
			{
				if (listBox.Items.Count > MaxNumberOfVisibleItems)
					return -((listBox.Items.Count - MaxNumberOfVisibleItems) * listBox.ItemHeight);
				return 0;
			}
		}

		public nqTouchScrollListBox()
		{
			InitializeComponent();
			// The inner ListBox is sized to hold a full window, so every loaded item can be
			// reached by moving Top.
			listBox.Height = maxNumberOfItemsInListBox * listBox.ItemHeight;
		}

		public void CenterSelectedIndex()
		{
			// With height 458 and item height 46, center is 206, so selected index 50 gives a Top
			// of -2300 + 206 = -2094 before clamping.
			int center = (Height - listBox.ItemHeight) / 2;
			int top = -listBox.SelectedIndex * listBox.ItemHeight + center;
			listBox.Top = AuxiliaryFunctions.Math.LimitValue(top, MinTopPositionOfListBox, 0);
		}

		private void LoadListBoxItems(int newListBoxItemOffset)
		{
			listBox.Items.Clear();
			// This assumes Items is not null. Near the end of the array the window holds fewer
			// than 100 items.
			int numberOfItems = Math.Min(maxNumberOfItemsInListBox, Items.Length - newListBoxItemOffset);
			object[] subitems = new object[numberOfItems];
			Array.Copy(Items, newListBoxItemOffset, subitems, 0, numberOfItems);
			listBox.Items.AddRange(subitems);
		}

		private void listBox_MouseDown(object sender, MouseEventArgs e)
		{
			mouseDown = true;
			// Screen coordinates are used because the ListBox moves under the cursor, which would
			// shift coordinates relative to the ListBox.
			mouseDownPositionY = Control.MousePosition.Y;
		}

		bool mouseDown;
		int mouseDownPositionY;
		bool reloadingItems;

		private void listBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (mouseDown)
			{
				int newMouseDownLocationY = Control.MousePosition.Y;
				int newTopPosition = listBox.Top + newMouseDownLocationY - mouseDownPositionY;

				// ensure top position is always inside the lists panel
				listBox.Top = AuxiliaryFunctions.Math.LimitValue(newTopPosition, MinTopPositionOfListBox, 0);

				mouseDownPositionY = newMouseDownLocationY;
			}
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e)
		{
			mouseDown = false;

			if (Items != null)
			{
				int numberOfFirstVisibleItem = -listBox.Top / listBox.ItemHeight;
				int absolutePositionOfFirstVisibleItem = numberOfFirstVisibleItem + listBoxItemOffset;

				// center the visible items within the range of items loaded into the list
				int newListBoxItemOffset = Math.Max(0, absolutePositionOfFirstVisibleItem - (maxNumberOfItemsInListBox - MaxNumberOfVisibleItems) / 2);

				// reload items if necessary, i.e. when the list was scrolled a lot
				if (newListBoxItemOffset != listBoxItemOffset)
				{
					int previousSelectedIndex = SelectedIndex;
					reloadingItems = true;
					LoadListBoxItems(newListBoxItemOffset);
					// This moves Top by the shifted rows. In the example it changes by 5*46 from
					// -2300 to -2070, so the same array item stays first on screen.
					listBox.Top += (newListBoxItemOffset - listBoxItemOffset) * listBox.ItemHeight;
					listBoxItemOffset = newListBoxItemOffset;
					// The selection is restored only if it still falls inside the new window.
					// Otherwise it is lost, and the check below reports that change once.
					if (previousSelectedIndex >= listBoxItemOffset && previousSelectedIndex - listBoxItemOffset < listBox.Items.Count)
						listBox.SelectedIndex = previousSelectedIndex - listBoxItemOffset;
					reloadingItems = false;
					if (SelectedIndex != previousSelectedIndex)
						listBox_SelectedIndexChanged(listBox, EventArgs.Empty);
				}
			}
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (reloadingItems)
				return;
			if(SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}
	}
}
