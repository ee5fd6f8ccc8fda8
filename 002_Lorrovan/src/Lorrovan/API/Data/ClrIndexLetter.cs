/*
 * Holds one index entry that pairs an optional letter with an integer position.
 */
namespace Lorrovan.Data;

/// <summary>分類用インデックス項目（グループ先頭文字など）。</summary>
public class ClrIndexLetter
{
    public string? Letter { get; set; }
    public int Index { get; set; }
}
