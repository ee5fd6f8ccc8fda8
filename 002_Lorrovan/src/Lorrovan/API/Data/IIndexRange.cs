/*
 * Declares the two callbacks a list renderer uses to report its visible range and tracked ranges,
 * and to close.
 */
namespace Lorrovan.Data;

using System.Collections.Generic;

/// <summary>
/// リスト描画で、現在描画中あるいは次に表示される可能性のあるアイテムを通知するためのインターフェイス。
/// </summary>
public abstract class IItemsRangeInfo
{
    public abstract void Close();
    public abstract void RangesChanged(ItemIndexRange visibleRange, IReadOnlyList<ItemIndexRange> trackedItems);
}
