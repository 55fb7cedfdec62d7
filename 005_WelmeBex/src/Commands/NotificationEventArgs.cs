/*
 * Event arguments carrying an XmlRecord, stored in cvp, plus a notes string.
 */
using System;

namespace Commands {
    public partial class NotificationEventArgs : EventArgs {
        private readonly String notes;

        public NotificationEventArgs(XmlRecord resistance, String notes) {
            cvp = resistance;
            this.notes = notes;
        }
    }
}
