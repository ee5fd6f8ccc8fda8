/*
 * Describes a run of item indices built from a start index and a count.
 */
namespace Lorrovan.Data;

/// <summary>対象アイテム群のインデックス範囲。</summary>
public class ItemIndexRange
{
    public int FirstIndex;
    public int LastIndex;
    public uint Length;

    public ItemIndexRange(int firstIndex, uint length)
    {
        FirstIndex = firstIndex;
        Length = length;
        // LastIndex is inclusive: first 5 with length 3 gives 5 - 1 + 3 = 7, and length 0 gives
        // one before the start.
        LastIndex = firstIndex + -1 + (int)length;
    }
}
