/*
 * Keeps a single-column TableLayoutPanel of LinePlot controls, one per row, and tracks how many
 * rows are in use. AddPlot fills the next free row, RemovePlot closes a gap by shifting later
 * plots up, and MoveUp and MoveDown swap a plot with its neighbour. Rows in use get a 50 percent
 * height and unused rows are set to AutoSize, so only occupied rows take space. Line colours
 * alternate by row, taken from the current ColorTheme, or fixed fallbacks when there is none. The
 * plot count, the row styles and the Controls order must stay in step, because every method
 * indexes one by the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Plotting;

namespace WelmeBex.OBD2.Applications
{
    public class PlotContainer : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Number of plots added, which is also the row the next added plot goes into.
        /// </summary>
        private int plots;
        /// <summary>
        /// Starts at 2 to match the two row styles InitializeComponent creates; AddPlot indexes
        /// RowStyles up to maxPlots - 1.
        /// </summary>
        private int maxPlots = 2;
        /// <summary>
        /// May be null, in which case LineColor1 and LineColor2 fall back to fixed colours.
        /// </summary>
        private ColorTheme theme;
        private IContainer components;
        private TableLayoutPanel plotTable;

        public PlotContainer( ColorTheme colorTheme )
            : base()
        {
            InitializeComponent();
            theme = colorTheme;
        }

        #region Properties

        public int MaxPlots
        {
            get { return maxPlots; }
            set
            {
                // Zero, negative or unchanged values are ignored.
                if( value > 0 && value != maxPlots )
                {
                    maxPlots = value;
                    Control[] controls = new Control[plotTable.Controls.Count];
                    plotTable.Controls.CopyTo( controls, 0 );
                    plotTable.Controls.Clear();
                    plotTable.RowStyles.Clear();
                    // Rows in use, and always row 0, get a 50 percent height and the rest AutoSize;
                    // for example, plots = 1 and maxPlots = 3 gives row 0 at 50 percent and rows 1
                    // and 2 at AutoSize.
                    for( int i = 0; i < maxPlots; i++ )
                    {
                        RowStyle style = new RowStyle();
                        if( i < plots || i == 0 )
                        {
                            style.SizeType = SizeType.Percent;
                            style.Height = 50;
                        }
                        else
                        {
                            style.SizeType = SizeType.AutoSize;
                        }
                        plotTable.RowStyles.Add( style );
                    }
                    // The plots go back in their order, one a row, under the new row styles.
                    plotTable.Controls.AddRange( controls );
                }
            }
        }

        public bool IsFull
        {
            // Compares with <= so a container holding more plots than a lowered MaxPlots still
            // reports full.
            get { return ( MaxPlots - plots ) <= 0; }
        }

        public bool IsEmpty
        {
            get { return plots == 0; }
        }

        private Color LineColor1
        {
            get
            {
                if( theme == null )
                {
                    return Color.Maroon;
                }
                else
                {
                    return theme.LogTheme.LineColor1;
                }
            }
        }

        private Color LineColor2
        {
            get
            {
                if( theme == null )
                {
                    return Color.Navy;
                }
                else
                {
                    return theme.LogTheme.LineColor2;
                }
            }
        }
        #endregion

        #region Functions

        public List<LinePlot> GetPlots()
        {
            List<LinePlot> list = new List<LinePlot>( plotTable.Controls.Count );
            for( int i = 0; i < plotTable.Controls.Count; i++ )
            {
                Control control = plotTable.Controls[i];
                // Controls that are not LinePlot are skipped, so list positions can differ from
                // Controls indexes.
                if( control is LinePlot )
                {
                    list.Add( (LinePlot)control );
                }
            }
            return list;
        }

        //Return the layout index of the plot
        public int GetPlotIndex( LinePlot plot )
        {
            // Stays -1 when the plot is not in the table; the match is by reference.
            int index = -1;
            for( int i = 0; i < plotTable.Controls.Count; i++ )
            {
                if( plotTable.Controls[i] == plot )
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public void MoveUp( LinePlot plot )
        {
            int index = GetPlotIndex( plot );
            // The plot and the one before it swap rows and Controls positions; other plots stay
            // where they are.
            if( index > 0 )
            {
                LinePlot other = (LinePlot)plotTable.Controls[index - 1];
                plotTable.SuspendLayout();
                plotTable.Controls.SetChildIndex( plot, index - 1 );
                plotTable.SetRow( plot, index - 1 );
                plotTable.SetRow( other, index );
                plotTable.ResumeLayout();
                // Each takes the colour of its new row, matching the even and odd colouring of
                // SetPlotColors.
                SetPlotColors( plot, index - 1 );
                SetPlotColors( other, index );
            }            
        }

        public void MoveDown( LinePlot plot )
        {
            int index = GetPlotIndex( plot );
            // Acts only on the top plot, and only when a second control exists to swap with.
            if( index == 0 && plotTable.Controls.Count > 1 )
            {
                LinePlot other = (LinePlot)plotTable.Controls[index + 1];
                plotTable.SuspendLayout();
                plotTable.Controls.SetChildIndex( other, 0 );
                plotTable.SetRow( other, 0 );
                plotTable.SetRow( plot, 1 );
                plotTable.ResumeLayout();
                plot.PlotColor = LineColor2;
                other.PlotColor = LineColor1;
            }          
        }

        //Add plot to layout and set the plot color
        public void AddPlot( LinePlot plot )
        {
            // When full, the plot is silently not added.
            if( !IsFull )
            {
                plot.Dock = DockStyle.Fill;
                plotTable.Controls.Add( plot, 0, plots );
                // With no earlier plots, all rows after row 0 are collapsed so the first plot
                // fills the panel.
                if( plots == 0 )
                {
                    //If this plot is the first to be added make all other rows invisible
                    for( int i = 1; i < maxPlots; i++ )
                    {
                        plotTable.RowStyles[i].SizeType = SizeType.AutoSize;
                    }
                }
                else
                {
                    //If this isn't the first plot make the last visible
                    plotTable.RowStyles[plots].SizeType = SizeType.Percent;
                    plotTable.RowStyles[plots].Height = 50;
                }
                //Set the plot colors
                SetPlotColors( plot, plots );
                plots++;
            }
        }

        public LinePlot RemovePlot()
        {
            LinePlot plot = null;
            // Returns null when the table is empty, when the last control is not a LinePlot, or
            // when the removal fails.
            if( plotTable.Controls.Count > 0 )
            {
                plot = plotTable.Controls[plotTable.Controls.Count - 1] as LinePlot;
                if( !RemovePlot( plot ) )
                {
                    plot = null;
                }
            }
            return plot;

        }

        public bool RemovePlot( LinePlot plot )
        {
            //Find the control
            if( plotTable.Contains( plot ) )
            {
                //Get the control row
                int controlIndex = plotTable.GetRow( plot );
                plotTable.Controls.Remove( plot );
                
                //Shift controls below the removed plot up
                if( ( controlIndex != plots - 1 ) && plotTable.Controls.Count > 0 )
                {
                    //Starting at the control index update the color for all controls
                    for( int i = controlIndex; i < plotTable.Controls.Count; i++ )
                    {
                        LinePlot updatedPlot = (LinePlot)plotTable.Controls[i];
                        plotTable.SetRow( updatedPlot, i );
                        SetPlotColors( updatedPlot, i );
                    }
                }
                //Last plot no longer needed so make it's style AutoSize
                plotTable.RowStyles[plots - 1].SizeType = SizeType.AutoSize;
                plots--;
                return true;
            }
            return false;
        }
        #endregion

        #region Privates
        private void SetPlotColors( LinePlot plot, int index )
        {
            // Even rows use LineColor1 and odd rows LineColor2.
            if( WelmeBex.Interfaces.Utility.IsEven( index ) )
            {
                plot.PlotColor = LineColor1;
            }
            else
            {
                plot.PlotColor = LineColor2;
            }
        }
        #endregion

        #region Color Modes
        public void SetColorMode( ColorTheme theme )
        {
            this.theme = theme;

            //Update control colors
            foreach( Control control in plotTable.Controls )
            {
                LinePlot plot = control as LinePlot;
                if( plot != null )
                {
                    //Set the line colors
                    if( WelmeBex.Interfaces.Utility.IsEven( plotTable.GetRow( plot ) ) )
                    {
                        plot.PlotColor = theme.LogTheme.LineColor1;
                    }
                    else
                    {
                        plot.PlotColor = theme.LogTheme.LineColor2;
                    }
                    plot.ForeColor = theme.LogTheme.ForeColor;
                    plot.BackColor = theme.LogTheme.BackColor;
                    plot.BackColor2 = theme.LogTheme.BackColor2;
                }
            }
        }
        #endregion

        #region FormGenerated
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.plotTable = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // plotTable
            // 
            this.plotTable.ColumnCount = 1;
            this.plotTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.plotTable.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.plotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotTable.Location = new System.Drawing.Point( 0, 0 );
            this.plotTable.Name = "plotTable";
            this.plotTable.RowCount = 2;
            this.plotTable.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.plotTable.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.plotTable.Size = new System.Drawing.Size( 528, 316 );
            this.plotTable.TabIndex = 0;
            // 
            // PlotContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.plotTable );
            this.Name = "PlotContainer";
            this.Size = new System.Drawing.Size( 528, 316 );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
