/*
 * Contracts shared by the components: a named do/undo behaviour, an observable indexed collection,
 * header hooks for data grid columns, grid tile information, containers that create child elements
 * by type, pages that store and reload parameters across navigation, and token-identified items.
 */
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public interface INovaBehaviour
    {
        string Name { get; }
        void Do();
        void Undo();
    }

    /// <summary>
    /// NovaCollection implements it, and CollectionChanged follows its mutating calls.
    /// </summary>
    public interface INovaCollection<T> : IEnumerable<T>
    {
        int Count { get; }
        T this[int index] { get; }
        T this[Predicate<T> condition] { get; }
        bool Contains(T element);
        void Add(T element);
        TNew Add<TNew>(Action<TNew> initializer) where TNew : T, new();
        T Add(Action<T> initializer, params object[] ps);
        void AddRange(IEnumerable<T> elements);
        void SetItems(IEnumerable<T> items);
        bool Remove(T element);
        void Clear();
        bool Exist(Predicate<T> predicate);
        void Repeat(Action<T> initializer, uint count);
        event NovaCollectionChangedEventHandler<T> CollectionChanged;
    }

    /// <summary>
    /// NovaGenDataGridColumnAttribute.GenColumn calls SetColumnHeaderAttribute on each generated
    /// column that implements this interface. The attribute it passes may be null.
    /// </summary>
    internal interface INovaDataGridColumn
    {
        bool SetColumnHeaderAttribute(NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt);
        bool GenColumnHeaderStyle(NovaDataGridControl parent);
    }

    public interface INovaGridTileInfo
    {
        int GridX { get; set; }
        int GridY { get; set; }
        double VisualGridX { get; set; }
        double VisualGridY { get; set; }
        object OriginData { get; set; }
        object CurrentData { get; set; }
        bool IsDataDeleted { get; set; }
        Visibility Visibility { get; set; }
        Color BackgroundColor { get; set; }
        Color ForegroundColor { get; set; }
        string Text { get; set; }
    }

    public interface INovaItemsControl
    {
        double ItemWidth { get; set; }
        /// <summary>
        /// The new() constraint lets the container build the element itself and return it to the
        /// caller for setup.
        /// </summary>
        T AddItem<T>() where T : FrameworkElement, new();
    }

    public interface INovaItemsDockControl
    {
        double ItemWidth { get; set; }
        T AddItem<T>(EnumDockStyle dockStyle) where T : FrameworkElement, new();
    }

    /// <summary>
    /// NovaPagesManager calls LoadParams each time the page is shown, with isBackOperator true on a
    /// back step. It treats GetStoredParams&lt;bool&gt;() returning false as a reason to ask before
    /// leaving.
    /// </summary>
    public interface INovaPageStoredParams
    {
        bool InputOnTurningPageFlag { get; set; }
        void LoadParams(object obj, bool isBackOperator);
        TParams GetStoredParams<TParams>();
    }

    public interface INovaTileData
    {
        int X { get; set; }
        int Y { get; set; }
        bool IsShowText { get; set; }
    }

    /// <summary>
    /// NovaPagesManager's page records implement this and look pages up by this token.
    /// </summary>
    public interface INovaTokenItem
    {
        NovaToken Token { get; set; }
    }
}
