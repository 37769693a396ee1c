// Stand-in for FarPoint.Win.Spread.CellClickEventArgs: the arguments of FpSpread.CellClick.
using System;

namespace FarPoint.Win.Spread
{
    public class CellClickEventArgs : EventArgs
    {
    }
}
