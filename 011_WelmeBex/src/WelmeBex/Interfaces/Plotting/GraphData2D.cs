/*
 * Builds an X–Y graph from two logged series by pairing their samples on the shared X axis. For
 * each sample of the first series, its Y becomes the new X, and the second series' value at the
 * same X becomes the new Y. GetYValue finds that value with a binary search for the nearest
 * sample, and draws a straight line through it and one neighbour when the X values differ. The new
 * X values follow the first series' readings rather than its order, so XMin and XMax scan every
 * point and SortXAxis can put the points in X order.
 */
using System;
using WelmeBex.Plotting;
using ZedGraph;

namespace WelmeBex.Interfaces.Plotting
{
    public class GraphData2D : GraphData
    {
        #region Cosntructors
        public GraphData2D(PlotLabel xPlotLabel, PlotLabel yPlotLabel) : base( xPlotLabel, yPlotLabel) { }
        #endregion / Constructors

        #region Methods
        public void SortXAxis()
        {
            Points.Sort(SortType.XValues); 
        }

        public static GraphData2D Create(GraphData xGraphData, GraphData yGraphData)
        {
            // Both labels come from the sources' Y labels because both sources' Y values become
            // the new axes. StartTime follows the first series and Color follows the second.
            GraphData2D graphData2D = new GraphData2D( xGraphData.YPlotLabel, yGraphData.YPlotLabel );

            for( int xIndex = 0; xIndex < xGraphData.Count; xIndex++ )
            {
                // The second series must be non-empty and sorted by X, because GetYValue reads
                // element 0 and relies on a binary search.
                double valueAtXIndex = GetYValue (xGraphData.Points[xIndex].X, xIndex, yGraphData.Points );
                graphData2D.Points.Add( xGraphData.Points[xIndex].Y, valueAtXIndex );
            }
            graphData2D.StartTime   = xGraphData.StartTime;
            graphData2D.Color       = yGraphData.Color;
            return graphData2D;
        }

        static double GetYValue ( double xValue, int xIndex, PointPairList pointPairList )
        {
            PointPair closestPointPair = pointPairList[0];
            int indexA = 0;
            int indexB = pointPairList.Count - 1;
            int indexMiddle;
            // indexA and indexB close in from both ends. Once they are adjacent, the closer one is
            // kept, and ties go to indexB. Example: X values 0, 10, 20 and xValue 14. The middle
            // is 1 and 14 > 10, so indexA becomes 1. The gap is then 1, and 14 is nearer 10 than
            // 20, so index 1 is chosen.
            while( indexA != indexB )
            {
                indexMiddle = ( indexB - indexA )/2 + indexA;
                if( xValue > pointPairList[indexMiddle].X ) indexA = indexMiddle;
                else if ( xValue < pointPairList[indexMiddle].X ) indexB = indexMiddle;
                else { indexB = indexMiddle; indexA = indexMiddle; }

                if( indexB - indexA == 1 )
                    if( Math.Abs( xValue - pointPairList[indexA].X ) < Math.Abs( xValue - pointPairList[indexB].X ) )
                        indexB = indexA;
                    else
                        indexA = indexB;

            }
            closestPointPair = pointPairList[indexA];
            double valueAtXIndex = closestPointPair.Y;
            // A line is drawn only when the nearest X differs from xValue. At either end of the
            // list the neighbour on the inner side is used. A list holding one sample returns that
            // sample's Y.
            if( closestPointPair.X != xValue )
            {
                if ( closestPointPair.X < xValue )
                {
                    if( indexA != pointPairList.Count - 1 )
                        valueAtXIndex = MathUtilities.InterpolateLinear( xValue, closestPointPair.X, closestPointPair.Y, pointPairList[indexA+1].X, pointPairList[indexA+1].Y );
                    else
                        if( pointPairList.Count > 1 )
                            valueAtXIndex = MathUtilities.InterpolateLinear( xValue, pointPairList[indexA-1].X, pointPairList[indexA-1].Y, closestPointPair.X, closestPointPair.Y );
                }
                else
                    if ( indexA != 0 )
                        valueAtXIndex = MathUtilities.InterpolateLinear( xValue, pointPairList[indexA-1].X, pointPairList[indexA-1].Y, closestPointPair.X, closestPointPair.Y );
                    else
                        if( pointPairList.Count > 1 )
                            valueAtXIndex = MathUtilities.InterpolateLinear( xValue, closestPointPair.X, closestPointPair.Y, pointPairList[indexA+1].X, pointPairList[indexA+1].Y );
            }
            return valueAtXIndex;
        }
        #endregion / Methods

        #region Properties
        public override double XMin
        {
            get
            { 
                // An empty graph reports 0 for both XMin and XMax instead of throwing.
                if( Count == 0 )
                    return 0d;
                double min = Points[0].X;
                for( int i = 1; i < Count; i++ )
                    min = Math.Min( min, Points[i].X );
                return min;
            }
        }

        public override double XMax
        {
            get
            { 
                if( Count == 0 )
                    return 0d;
                double max = Points[0].X;
                for( int i = 1; i < Count; i++ )
                    max = Math.Max( max, Points[i].X );
                return max;
            }
        }
        #endregion / Properties
    }

}
