/*
 * Event data reporting a DrawingBoardState that only the constructor can set, because the
 * property's setter is private.
 */
using System;
using Calsaria.Quantify.Framework;

namespace Quantify.Framework.DelegatesAndArguments
{
    public class BoardStateChangedEventArgs:EventArgs
    {
        public DrawingBoardState CurrentDrawingBoardState {get;private set;}


        public BoardStateChangedEventArgs(DrawingBoardState currentDrawingBoardState)
        {
            CurrentDrawingBoardState = currentDrawingBoardState;
        }
    }
}
