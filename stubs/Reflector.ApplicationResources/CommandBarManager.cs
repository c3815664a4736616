// Part of the stand-in for the hosted application that Reflector.exe's loader creates (a whole host
// program, not rebuilt here): command bars by identifier, of which "Tools" is the main window's Tools
// menu; separators and buttons added to a bar become items of its menu. Members that no code of the
// project calls throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reflector
{
	internal class CommandBarManager : ICommandBarManager, ICommandBarCollection
	{
		private Dictionary<string, ICommandBar> commandBars = new Dictionary<string, ICommandBar>();

		public CommandBarManager(ToolStripMenuItem toolsMenu)
		{
			this.commandBars.Add("Tools", new CommandBar(toolsMenu));
		}

		public ICommandBarCollection CommandBars
		{
			get { return this; }
		}

		/// <summary>
		/// Only "Tools" is registered in this stub, so any other identifier throws
		/// KeyNotFoundException from the dictionary, while Reflector's own host also holds other
		/// bars such as "MenuBar" and "ToolBar".
		/// </summary>
		public ICommandBar this[string identifier]
		{
			get { return this.commandBars[identifier]; }
		}

		public int Add(ICommandBar commandBar) { throw new NotSupportedException(); }
		public ICommandBar AddMenuBar(string identifier) { throw new NotSupportedException(); }
		public ICommandBar AddToolBar(string identifier) { throw new NotSupportedException(); }
		public ICommandBar AddContextMenu(string identifier) { throw new NotSupportedException(); }
		public void Remove(ICommandBar commandBar) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }
		public int IndexOf(ICommandBar commandBar) { throw new NotSupportedException(); }
		public bool Contains(ICommandBar commandBar) { throw new NotSupportedException(); }
		public ICommandBar this[int index] { get { throw new NotSupportedException(); } }
		public int Count { get { throw new NotSupportedException(); } }
		public bool IsSynchronized { get { throw new NotSupportedException(); } }
		public object SyncRoot { get { throw new NotSupportedException(); } }
		public void CopyTo(Array array, int index) { throw new NotSupportedException(); }
		public IEnumerator GetEnumerator() { throw new NotSupportedException(); }
	}

	/// <summary>
	/// A bar and its items at once: the items are those of its menu, in order.
	/// </summary>
	internal class CommandBar : ICommandBar, ICommandBarItemCollection
	{
		private ToolStripMenuItem menu;
		private List<CommandBarItem> items = new List<CommandBarItem>();

		public CommandBar(ToolStripMenuItem menu)
		{
			this.menu = menu;
		}

		public ICommandBarItemCollection Items
		{
			get { return this; }
		}

		public ICommandBarSeparator AddSeparator()
		{
			return (ICommandBarSeparator) this.Add(new CommandBarSeparator(new ToolStripSeparator()));
		}

		public ICommandBarButton AddButton(string caption, EventHandler clickHandler)
		{
			return (ICommandBarButton) this.Add(new CommandBarButton(new ToolStripMenuItem(caption, null, clickHandler)));
		}

		public void Remove(ICommandBarItem item)
		{
			CommandBarItem value = item as CommandBarItem;
			if ((value != null) && this.items.Remove(value))
			{
				this.menu.DropDownItems.Remove(value.ToolStripItem);
			}
		}

		public int Count
		{
			get { return this.items.Count; }
		}

		public ICommandBarItem this[int index]
		{
			get { return this.items[index]; }
		}

		private CommandBarItem Add(CommandBarItem item)
		{
			this.items.Add(item);
			this.menu.DropDownItems.Add(item.ToolStripItem);
			return item;
		}

		public string Identifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public void Add(ICommandBarItem value) { throw new NotSupportedException(); }
		public void AddRange(ICollection values) { throw new NotSupportedException(); }
		public void Insert(int index, ICommandBarItem value) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }
		public bool Contains(ICommandBarItem item) { throw new NotSupportedException(); }
		public int IndexOf(ICommandBarItem item) { throw new NotSupportedException(); }
		public ICommandBarButton AddButton(string caption, EventHandler clickHandler, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarButton AddButton(string caption, Image image, EventHandler clickHandler) { throw new NotSupportedException(); }
		public ICommandBarButton AddButton(string caption, Image image, EventHandler clickHandler, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarCheckBox AddCheckBox(string caption) { throw new NotSupportedException(); }
		public ICommandBarCheckBox AddCheckBox(string caption, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarCheckBox AddCheckBox(string caption, Image image) { throw new NotSupportedException(); }
		public ICommandBarCheckBox AddCheckBox(string caption, Image image, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarComboBox AddComboBox(string caption, ComboBox comboBox) { throw new NotSupportedException(); }
		public ICommandBarMenu AddMenu(string identifier, string caption) { throw new NotSupportedException(); }
		public ICommandBarMenu AddMenu(string identifier, string caption, Image image) { throw new NotSupportedException(); }
		public ICommandBarButton InsertButton(int index, string caption, EventHandler clickHandler) { throw new NotSupportedException(); }
		public ICommandBarButton InsertButton(int index, string caption, EventHandler clickHandler, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarButton InsertButton(int index, string caption, Image image, EventHandler clickHandler) { throw new NotSupportedException(); }
		public ICommandBarButton InsertButton(int index, string caption, Image image, EventHandler clickHandler, Keys keyBinding) { throw new NotSupportedException(); }
		public ICommandBarCheckBox InsertCheckBox(int index, string caption) { throw new NotSupportedException(); }
		public ICommandBarMenu InsertMenu(int index, string identifier, string caption) { throw new NotSupportedException(); }
		public ICommandBarSeparator InsertSeparator(int index) { throw new NotSupportedException(); }
		public bool IsSynchronized { get { throw new NotSupportedException(); } }
		public object SyncRoot { get { throw new NotSupportedException(); } }
		public void CopyTo(Array array, int index) { throw new NotSupportedException(); }
		public IEnumerator GetEnumerator() { throw new NotSupportedException(); }
	}

	/// <summary>
	/// An item of a bar, shown as the given menu item.
	/// </summary>
	internal abstract class CommandBarItem : ICommandBarItem
	{
		private ToolStripItem toolStripItem;

		protected CommandBarItem(ToolStripItem toolStripItem)
		{
			this.toolStripItem = toolStripItem;
		}

		public ToolStripItem ToolStripItem
		{
			get { return this.toolStripItem; }
		}

		public string Text
		{
			get { return this.toolStripItem.Text; }
			set { throw new NotSupportedException(); }
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		public Image Image { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public object Value { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public bool Visible { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public bool Enabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
	}

	internal class CommandBarSeparator : CommandBarItem, ICommandBarSeparator
	{
		public CommandBarSeparator(ToolStripSeparator separator) : base(separator)
		{
		}
	}

	internal class CommandBarButton : CommandBarItem, ICommandBarButton
	{
		public CommandBarButton(ToolStripMenuItem menuItem) : base(menuItem)
		{
		}

		public void PerformClick()
		{
			this.ToolStripItem.PerformClick();
		}

		public event EventHandler Click
		{
			add { throw new NotSupportedException(); }
			remove { throw new NotSupportedException(); }
		}

		public Keys KeyBinding { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
	}
}
