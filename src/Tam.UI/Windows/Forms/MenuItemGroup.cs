/*
 * Keeps a set of menu items radio-style: the constructor unchecks every item and then checks the
 * first one. Check unchecks the remembered item and checks the given one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	class MenuItemGroup : CollectionBase {
		private int _checkedItemIndex;

		public MenuItemGroup(ToolStripMenuItem[] menuItems) {
			foreach (var item in menuItems) {
				List.Add(item);
				item.Checked = false;
			}
			// The array needs at least one item. Item 0 matches the default _checkedItemIndex of
			// zero.
			menuItems[0].Checked = true;
		}

		public void Check(ToolStripMenuItem menuItem) {
			var index = List.IndexOf(menuItem);
			if (index == -1) {
				// An item outside the group throws, and the checked state is left unchanged.
				throw new ArgumentException("The MenuItem that should be checked is not member of this group", menuItem.Text);
			}
			((ToolStripMenuItem)List[_checkedItemIndex]).Checked = false;
			menuItem.Checked = true;
			_checkedItemIndex = index;
		}
	}
}
