/*
 * Wraps a readiness monitor test status for display. Its availability and completion flags become
 * pass or fail 16x16 icons, and its continuous flag becomes yes or no text.
 */
using WelmeBex.OBD2.Metadata;
using WelmeBex.OBD2;

namespace WelmeBex.OBD2.Applications
{
    public class TestStatusUI : TestStatus
    {
        /// <summary>
        /// Hands the given status to the base constructor, so the Is flags read below come from it.
        /// </summary>
        public TestStatusUI(TestStatus testStatus)
            : base(testStatus) { }

        /// <summary>
        /// A true flag gives the pass icon and a false one gives the fail icon; Complete follows
        /// the same rule.
        /// </summary>
        public System.Drawing.Image Available
        {
            get
            {
                if (IsAvailable)
                {
                    return Properties.Resources.MonitorTestPass16x16;
                }

                return Properties.Resources.MonitorTestFail16x16;
            }
        }

        public System.Drawing.Image Complete
        {
            get
            {
                if (IsComplete)
                {
                    return Properties.Resources.MonitorTestPass16x16;
                }

                return Properties.Resources.MonitorTestFail16x16;
            }
        }

        public string Continuous
        {
            get
            {
                // Reads the text from the OBD2 library's resources rather than this application's.
                return IsContinuous ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText;
            }
        }
    }
}
