/*
 * Sorts items with the menu-inserted flag first, then by Text. Each text gets "0" prepended if
 * inserted and "1" otherwise, so "0Beta" precedes "1Alpha". Both items must be non-null because
 * Text is read directly.
 */
using System;
using System.Collections.Generic;

public class HN_Comparer_CbxPermanentDataItem : Comparer<HN_CbxPermanentDataItem> {
    public override int Compare(HN_CbxPermanentDataItem x, HN_CbxPermanentDataItem y) {
        string yText;
        string xText = x.Text;
        yText = y.Text;
        if (x.InsertedMenu) {
            xText = "0" + xText;
        } else {
            xText = "1" + xText;
        }

        if (y.InsertedMenu) {
            yText = "0" + yText;
        } else {
            yText = "1" + yText;
        }

        int result = String.Compare(xText, yText);
        GC.KeepAlive(this);
        return result;
    }
}
