/// <summary>
/// A column and row of the puzzle board; row 0 is the top.
/// </summary>
public struct CRPair
{
	public static readonly CRPair up = new CRPair(0, -1);

	public int col;
	public int row;

	public CRPair(int nCol, int nRow)
	{
		col = nCol;
		row = nRow;
	}

	public static CRPair operator +(CRPair a, CRPair b)
	{
		return new CRPair(a.col + b.col, a.row + b.row);
	}
}
