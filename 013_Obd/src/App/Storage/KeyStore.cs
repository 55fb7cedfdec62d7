/*
 * KeyStore passes its path to ConnectionBase and holds six command strings filled once from
 * StringDecoder at type initialization. Its nested comparer compares MessageHeader items by Id
 * alone.
 */
namespace App.Storage {
    using System.Collections.Generic;
    using App.Data;
    using App.StringDecoding;

    class KeyStore : Connections.ConnectionBase {
        internal KeyStore(string path)
            : base(path) { }

        private static readonly string commandText1 = (string)StringDecoder.DecodeAt189948Len10();
        private static readonly string commandText2 = (string)StringDecoder.DecodeAt189830Len6();
        private static readonly string commandText3 = (string)StringDecoder.DecodeAt189676Len16();
        private static readonly string commandText4 = (string)StringDecoder.DecodeAt189160Len8();
        private static readonly string commandText5 = (string)StringDecoder.DecodeAt189064Len8();
        private static readonly string commandText6 = (string)StringDecoder.DecodeAt188926Len20();

        private class IdComparer : IEqualityComparer<MessageHeader> {
            /// <summary>
            /// Two headers with the same Id count as equal whatever their other fields hold. The
            /// hash is the Id itself, so a header with Id 42 hashes to 42.
            /// </summary>
            public bool Equals(MessageHeader x, MessageHeader y) {
                return x.Id == y.Id;
            }

            public int GetHashCode(MessageHeader x) {
                return x.Id;
            }
        }
    }
}
