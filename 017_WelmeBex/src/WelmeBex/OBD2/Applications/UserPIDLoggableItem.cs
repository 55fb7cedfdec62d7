/*
 * Wraps a user-defined PID so it can be logged. It saves itself as a PID element holding the PID's
 * short XML form. It restores itself by finding an existing PID in UserPIDManager: by name when
 * the node has a PIDPluginType child, otherwise by matching a PID parsed from the PID child. If
 * neither lookup finds a PID, loading returns null.
 */
using System.Xml;

using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications
{
    public class UserPIDLoggableItem : PIDLoggableItem
    {
        public UserPIDLoggableItem ( UserPID userPID )
            : base ( userPID )
        {
        }

        public override void ToXml ( XmlWriter writer,
                                     System.Globalization.CultureInfo cultureInfo )
        {
            writer.WriteStartElement ( "PID" );
            PID.ToXmlShort ( writer, cultureInfo );
            writer.WriteEndElement ();
        }

        public static UserPIDLoggableItem FromXml ( XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo )
        {
            UserPID userPID;
            // The PIDPluginType child is checked first, so when it is present the PID child is
            // never parsed.
            if (xmlNode [ "PIDPluginType" ] != null)
            {
                string pluginTypeString = xmlNode [ "PIDPluginType" ].InnerText;
                userPID = UserPIDManager.GetPIDByName ( pluginTypeString );
            }
            else
            {
                userPID = UserPIDManager.GetMatchingPID ( (UserPID) PID.FromXml ( xmlNode [ "PID" ], cultureInfo ) );
            }
            // A node that resolves to no known PID gives null rather than an item.
            if (userPID == null)
                return null;

            return new UserPIDLoggableItem ( userPID );
        }

        public override LoggableItem Clone ()
        {
            // The copy wraps the same UserPID instance; only the wrapper object is new.
            return new UserPIDLoggableItem ( (UserPID) PID );
        }

        public override PID[] GetRequiredPIDs ()
        {
            UserPID userPID = (UserPID) PID;
            // Combination PIDs supply their own list of PIDs to read, an advanced PID must itself
            // be read, and any other user PID kind needs nothing read (an empty array).
            if (userPID is CombinationUserPID)
            {
                return ((CombinationUserPID) userPID).GetRequiredPIDs ();
            }
            else if (userPID is AdvancedUserPID)
            {
                return new PID[] { userPID };
            }
            return new PID[] {};
        }
    }
}
