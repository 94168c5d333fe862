/*
 * Holds a cell-click callback and a selected index that starts at -1.
 */
using System;
public class ItemScrollContext
{
    public Action<int> OnCellClicked;
    public int SelectedIndex = -1;
}
