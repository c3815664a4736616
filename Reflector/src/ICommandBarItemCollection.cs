using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Reflector
{
    /// <summary>
    /// Represents a collection of <see cref="ICommandBarItem"/> objects.
    /// </summary>
    public interface ICommandBarItemCollection : ICollection
    {
        /// <summary>
        /// Adds an item to the end of the collection.
        /// </summary>
        /// <param name="value">The item to be added.</param>
        void Add(ICommandBarItem value);

        /// <summary>
        /// Adds the elements of an <see cref="ICollection"/> to the end of the collection.
        /// </summary>
        /// <param name="values">The collection of items to be added.</param>
        void AddRange(ICollection values);

        /// <summary>
        /// Inserts an item into the collection at the specified location.
        /// </summary>
        /// <param name="index">The location in the collection where you want to add the item.</param>
        /// <param name="value">The item to insert.</param>
        void Insert(int index, ICommandBarItem value);

        /// <summary>
        /// Removes the first occurrence of an item from the collection.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        void Remove(ICommandBarItem item);

        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        void RemoveAt(int index);

        /// <summary>
        /// Removes all the elements from the collection.
        /// </summary>
        void Clear();

        /// <summary>
        /// Determines whether an item is in the collection.
        /// </summary>
        /// <param name="item">The item to locate in the collection.</param>
        /// <returns>true if <paramref name="item"/> is found in the collection; otherwise, false.</returns>
        bool Contains(ICommandBarItem item);

        /// <summary>
        /// Returns the zero-based index of the specified item in the collection.
        /// </summary>
        /// <param name="item">The item to locate in the collection.</param>
        /// <returns>The zero-based index of the item in the collection, or -1 if it is not found.</returns>
        int IndexOf(ICommandBarItem item);

        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        ICommandBarItem this[int index] { get; }

        /// <summary>
        /// Adds a separator to the end of the collection.
        /// </summary>
        ICommandBarSeparator AddSeparator();

        /// <summary>
        /// Adds a button to the end of the collection.
        /// </summary>
        ICommandBarButton AddButton(string caption, EventHandler clickHandler);

        /// <summary>
        /// Adds a button with a keyboard shortcut to the end of the collection.
        /// </summary>
        ICommandBarButton AddButton(string caption, EventHandler clickHandler, Keys keyBinding);

        /// <summary>
        /// Adds a button with an image to the end of the collection.
        /// </summary>
        ICommandBarButton AddButton(string caption, Image image, EventHandler clickHandler);

        /// <summary>
        /// Adds a button with an image and a keyboard shortcut to the end of the collection.
        /// </summary>
        ICommandBarButton AddButton(string caption, Image image, EventHandler clickHandler, Keys keyBinding);

        /// <summary>
        /// Adds a check box to the end of the collection.
        /// </summary>
        ICommandBarCheckBox AddCheckBox(string caption);

        /// <summary>
        /// Adds a check box with a keyboard shortcut to the end of the collection.
        /// </summary>
        ICommandBarCheckBox AddCheckBox(string caption, Keys keyBinding);

        /// <summary>
        /// Adds a check box with an image to the end of the collection.
        /// </summary>
        ICommandBarCheckBox AddCheckBox(string caption, Image image);

        /// <summary>
        /// Adds a check box with an image and a keyboard shortcut to the end of the collection.
        /// </summary>
        ICommandBarCheckBox AddCheckBox(string caption, Image image, Keys keyBinding);

        /// <summary>
        /// Adds a combo box to the end of the collection.
        /// </summary>
        ICommandBarComboBox AddComboBox(string caption, ComboBox comboBox);

        /// <summary>
        /// Adds a menu to the end of the collection.
        /// </summary>
        ICommandBarMenu AddMenu(string identifier, string caption);

        /// <summary>
        /// Adds a menu with an image to the end of the collection.
        /// </summary>
        ICommandBarMenu AddMenu(string identifier, string caption, Image image);

        /// <summary>
        /// Inserts a button at the specified location.
        /// </summary>
        ICommandBarButton InsertButton(int index, string caption, EventHandler clickHandler);

        /// <summary>
        /// Inserts a button with a keyboard shortcut at the specified location.
        /// </summary>
        ICommandBarButton InsertButton(int index, string caption, EventHandler clickHandler, Keys keyBinding);

        /// <summary>
        /// Inserts a button with an image at the specified location.
        /// </summary>
        ICommandBarButton InsertButton(int index, string caption, Image image, EventHandler clickHandler);

        /// <summary>
        /// Inserts a button with an image and a keyboard shortcut at the specified location.
        /// </summary>
        ICommandBarButton InsertButton(int index, string caption, Image image, EventHandler clickHandler, Keys keyBinding);

        /// <summary>
        /// Inserts a check box at the specified location.
        /// </summary>
        ICommandBarCheckBox InsertCheckBox(int index, string caption);

        /// <summary>
        /// Inserts a menu at the specified location.
        /// </summary>
        ICommandBarMenu InsertMenu(int index, string identifier, string caption);

        /// <summary>
        /// Inserts a separator at the specified location.
        /// </summary>
        ICommandBarSeparator InsertSeparator(int index);
    }
}
