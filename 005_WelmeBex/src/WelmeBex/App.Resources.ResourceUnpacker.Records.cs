/*
 * Defines query classes, a column-name map and SQLite record types, and loads their strings from
 * ResourceUnpacker when each type is first used. Each query class derives from QueryBase and reads
 * one default string in its static constructor. ColumnMap builds a 170-pair dictionary the same
 * way. SchemaConstants loads 42 table names that line up with the TableId enum. The record classes
 * bind to sqlite-net tables through TableMapAttribute, which asks SchemaConstants.GetName for the
 * name. Every lookup runs inside a static constructor, so a reader that fails shows up as a
 * TypeInitializationException on first use of that type, and the type cannot be used afterwards.
 */
using System.Collections.Generic;
using App.Resources;
using App.Storage;

namespace App.Resources {
    public partial class SearchQuery : QueryBase {
        /// <summary>
        /// Set once by the static constructor below; readonly, so only a static constructor of this
        /// class can assign it. The (string) cast throws InvalidCastException during type
        /// initialization if the reader returns something that is not a string. A null result
        /// passes the cast and leaves DefaultText null.
        /// </summary>
        internal static readonly string DefaultText;
        /// <summary>
        /// Static and typed as the class itself, so the whole process shares a single reference and
        /// no query object holds its own copy; it is null until something assigns it.
        /// </summary>
        private static SearchQuery instance;
        /// <summary>
        /// Runs once, before the first read of DefaultText or the first construction, so the reader
        /// call is deferred until then. If the reader throws, every later use of SearchQuery throws
        /// TypeInitializationException and the call is not retried.
        /// </summary>
        static SearchQuery() { DefaultText = (string)ResourceUnpacker.ReadDefaultSearchText(); }

        /// <summary>
        /// Protected, so only SearchQuery or a subclass can create an instance. The text goes into
        /// the inherited queryText field unchecked, so null or empty text is stored as given.
        /// </summary>
        protected SearchQuery(string text) { queryText = text; }
    }
    public partial class FilterQuery : QueryBase {
        /// <summary>
        /// Read by ReadTextAt5252Len8, which is also the value reader for 18 ColumnMap keys. The
        /// two classes call it separately, each from its own static constructor, so neither depends
        /// on the other having been initialized first.
        /// </summary>
        internal static readonly string DefaultFilter;
        /// <summary>
        /// One static reference of the class's own type, shared by all callers and null until
        /// assigned.
        /// </summary>
        private static FilterQuery instance;
        /// <summary>
        /// Runs once, before the first use of FilterQuery; a failing or non-string reader result
        /// makes the type unusable for the rest of the process.
        /// </summary>
        static FilterQuery() { DefaultFilter = (string)ResourceUnpacker.ReadTextAt5252Len8(); }

        /// <summary>
        /// Stores the text unvalidated in queryText; the protected access limits construction to
        /// FilterQuery and its subclasses.
        /// </summary>
        protected FilterQuery(string text) { queryText = text; }
    }
    /// <summary>
    /// Common base for the query classes. It holds the text that each derived constructor stores
    /// and declares the single operation they all provide. SearchQuery, FilterQuery, SortQuery,
    /// GroupQuery, JoinQuery and PagedQuery are not abstract, so C# requires each of them to
    /// override Query.
    /// </summary>
    public abstract class QueryBase {
        /// <summary>
        /// Written by every derived constructor here; protected, so a derived Query override can
        /// read the text it was built with.
        /// </summary>
        protected string queryText;

        /// <summary>
        /// Takes the text to run, the SqliteStore to run it against, and an optional filter. C#
        /// binds an optional parameter's default at the call site from the static type it sees. A
        /// call through a QueryBase reference therefore always passes null for filter, even if an
        /// override declares a different default.
        /// </summary>
        public abstract List<QueryResult> Query(string text, SqliteStore store, string filter = null);
    }
    public partial class SortQuery : QueryBase {
        /// <summary>
        /// Comes from ReadTextAt3216Len10, the same reader ColumnMap uses as the value for three of
        /// its keys.
        /// </summary>
        internal static readonly string DefaultSort;
        /// <summary>
        /// Shared static reference of type SortQuery, null until assigned.
        /// </summary>
        private static SortQuery instance;
        /// <summary>
        /// Evaluated once on first use of SortQuery; an exception here turns every later access
        /// into TypeInitializationException.
        /// </summary>
        static SortQuery() { DefaultSort = (string)ResourceUnpacker.ReadTextAt3216Len10(); }

        /// <summary>
        /// Protected constructor; queryText takes the argument as is, including null.
        /// </summary>
        protected SortQuery(string text) { queryText = text; }
    }
    public partial class GroupQuery : QueryBase {
        /// <summary>
        /// Comes from ReadTextAt5284Len20. ColumnMap also calls this reader for the value of its
        /// first pair and of the pair keyed by ReadMapKey147.
        /// </summary>
        internal static readonly string DefaultGroup;
        /// <summary>
        /// Shared static reference of type GroupQuery, null until assigned.
        /// </summary>
        private static GroupQuery instance;
        /// <summary>
        /// Runs before the first use of GroupQuery; the reader is called once per process unless
        /// initialization fails.
        /// </summary>
        static GroupQuery() { DefaultGroup = (string)ResourceUnpacker.ReadTextAt5284Len20(); }

        /// <summary>
        /// Only GroupQuery or a subclass can call this; the text is stored without checks.
        /// </summary>
        protected GroupQuery(string text) { queryText = text; }
    }
    public partial class JoinQuery : QueryBase {
        /// <summary>
        /// Comes from ReadTextAt420Len12, which ColumnMap also uses as the value for six keys.
        /// </summary>
        internal static readonly string DefaultJoin;
        /// <summary>
        /// Shared static reference of type JoinQuery, null until assigned.
        /// </summary>
        private static JoinQuery instance;
        /// <summary>
        /// Runs once, before JoinQuery is first used; a failure here cannot be recovered within the
        /// process.
        /// </summary>
        static JoinQuery() { DefaultJoin = (string)ResourceUnpacker.ReadTextAt420Len12(); }

        /// <summary>
        /// Stores the text in queryText unchanged for use by the Query override.
        /// </summary>
        protected JoinQuery(string text) { queryText = text; }
    }
    /// <summary>
    /// Value type that pairs a string with an int. Both fields are readonly and only the
    /// constructor sets them, so a value never changes after it is created. default(NamedOffset)
    /// yields a null name and an offset of 0.
    /// </summary>
    internal struct NamedOffset {
        private readonly string name;
        private readonly int offset;
        /// <summary>
        /// Copies both arguments as given; a null name or a negative offset is accepted without any
        /// check.
        /// </summary>
        public NamedOffset(string name, int offset) { this.name = name; this.offset = offset; }
    }
    public partial class PagedQuery : QueryBase {
        /// <summary>
        /// PagedQuery has no static constructor or default string here, unlike its siblings, so
        /// initializing it calls no ResourceUnpacker reader.
        /// </summary>
        private static PagedQuery instance;
        /// <summary>
        /// Protected; stores the text in queryText like every other QueryBase subclass.
        /// </summary>
        protected PagedQuery(string text) { queryText = text; }
    }
    public partial class QueryResult {
        /// <summary>
        /// ToString reads the Name, Number, Description and Category members; units, value and flag
        /// play no part in the formatted text.
        /// </summary>
        private string name;
        private int number;
        private string description;
        private string category;
        private string units;
        /// <summary>
        /// A double, so its default is 0.0. It is not passed to the format in ToString.
        /// </summary>
        private double value;
        private bool flag;
        /// <summary>
        /// Internal, so only code in this assembly can create results. Every field starts at its
        /// default until set: null for strings, 0, 0.0 and false.
        /// </summary>
        internal QueryResult() { }

        /// <summary>
        /// Fetches the format string from ResourceUnpacker on every call rather than keeping it,
        /// then fills placeholders {0} to {3} with Name, Number, Description and Category in that
        /// order. A placeholder index of 4 or more in the format throws FormatException. A null
        /// argument is formatted as empty text, and a null format throws ArgumentNullException.
        /// </summary>
        public override string ToString() { return string.Format((string)ResourceUnpacker.ReadResultFormat(), new object[]{Name, Number, Description, Category}); }
    }
    /// <summary>
    /// Static lookup from one resource string to another, built once when the class is first used.
    /// </summary>
    internal static class ColumnMap {
        /// <summary>
        /// The reference is readonly and fixed after initialization, but the Dictionary it points
        /// to can still be changed. Many keys share a value reader, so the mapping is many-to-one;
        /// for example, ReadTextAt5252Len8 supplies the value for 18 different keys.
        /// </summary>
        private static readonly Dictionary<string, string> map;

        /// <summary>
        /// For each pair, the key reader is called, then the value reader, then Add, in source
        /// order. That comes to 340 reader calls, all made during the first access to ColumnMap.
        /// </summary>
        static ColumnMap() {
            // The collection initializer calls Add once per pair, so a completed build holds
            // exactly 170 entries. If two key readers return equal text, Add throws
            // ArgumentException; a null key throws ArgumentNullException. Either one aborts type
            // initialization and leaves ColumnMap unusable. Keys use the default string comparer,
            // which is ordinal and case-sensitive.
            map = new Dictionary<string, string>() {
                { (string)ResourceUnpacker.ReadTextAt10558Len4(), (string)ResourceUnpacker.ReadTextAt5284Len20() },
                { (string)ResourceUnpacker.ReadTextAt504Len4(), (string)ResourceUnpacker.ReadTextAt5208Len30() },
                { (string)ResourceUnpacker.ReadTextAt5968Len4(), (string)ResourceUnpacker.ReadTextAt4850Len10() },
                { (string)ResourceUnpacker.ReadTextAt1484Len4(), (string)ResourceUnpacker.ReadTextAt2064Len12() },
                { (string)ResourceUnpacker.ReadTextAt5178Len4(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadTextAt9228Len4(), (string)ResourceUnpacker.ReadTextAt4782Len16() },
                { (string)ResourceUnpacker.ReadTextAt4648Len4(), (string)ResourceUnpacker.ReadTextAt3216Len10() },
                { (string)ResourceUnpacker.ReadTextAt3448Len4(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadTextAt7032Len4(), (string)ResourceUnpacker.ReadTextAt8484Len12() },
                { (string)ResourceUnpacker.ReadTextAt7098Len4(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadTextAt1862Len4(), (string)ResourceUnpacker.ReadTextAt4736Len12() },
                { (string)ResourceUnpacker.ReadTextAt3442Len6(), (string)ResourceUnpacker.ReadTextAt3406Len14() },
                { (string)ResourceUnpacker.ReadTextAt3334Len6(), (string)ResourceUnpacker.ReadTextAt3406Len14() },
                { (string)ResourceUnpacker.ReadTextAt3250Len6(), (string)ResourceUnpacker.ReadTextAt3058Len6() },
                { (string)ResourceUnpacker.ReadTextAt2994Len6(), (string)ResourceUnpacker.ReadTextAt3058Len6() },
                { (string)ResourceUnpacker.ReadTextAt4690Len6(), (string)ResourceUnpacker.ReadTextAt3058Len6() },
                { (string)ResourceUnpacker.ReadTextAt11188Len6(), (string)ResourceUnpacker.ReadTextAt7688Len14() },
                { (string)ResourceUnpacker.ReadTextAt3400Len6(), (string)ResourceUnpacker.ReadTextAt7688Len14() },
                { (string)ResourceUnpacker.ReadTextAt2152Len6(), (string)ResourceUnpacker.ReadTextAt934Len12() },
                { (string)ResourceUnpacker.ReadTextAt9612Len6(), (string)ResourceUnpacker.ReadTextAt1760Len38() },
                { (string)ResourceUnpacker.ReadTextAt14220Len6(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadTextAt1158Len6(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadTextAt952Len6(), (string)ResourceUnpacker.ReadTextAt878Len6() },
                { (string)ResourceUnpacker.ReadTextAt14226Len6(), (string)ResourceUnpacker.ReadTextAt4850Len10() },
                { (string)ResourceUnpacker.ReadTextAt12724Len6(), (string)ResourceUnpacker.ReadTextAt8484Len12() },
                { (string)ResourceUnpacker.ReadTextAt5654Len6(), (string)ResourceUnpacker.ReadTextAt15542Len20() },
                { (string)ResourceUnpacker.ReadTextAt15284Len6(), (string)ResourceUnpacker.ReadTextAt15122Len12() },
                { (string)ResourceUnpacker.ReadTextAt13484Len6(), (string)ResourceUnpacker.ReadTextAt508Len10() },
                { (string)ResourceUnpacker.ReadTextAt15536Len6(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadTextAt8958Len6(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadTextAt14336Len6(), (string)ResourceUnpacker.ReadTextAt3990Len14() },
                { (string)ResourceUnpacker.ReadTextAt13852Len6(), (string)ResourceUnpacker.ReadTextAt13790Len10() },
                { (string)ResourceUnpacker.ReadTextAt13478Len6(), (string)ResourceUnpacker.ReadTextAt6562Len10() },
                { (string)ResourceUnpacker.ReadTextAt11662Len6(), (string)ResourceUnpacker.ReadTextAt13076Len12() },
                { (string)ResourceUnpacker.ReadTextAt6846Len6(), (string)ResourceUnpacker.ReadTextAt12476Len8() },
                { (string)ResourceUnpacker.ReadTextAt14330Len6(), (string)ResourceUnpacker.ReadTextAt8484Len12() },
                { (string)ResourceUnpacker.ReadTextAt12718Len6(), (string)ResourceUnpacker.ReadTextAt5664Len10() },
                { (string)ResourceUnpacker.ReadTextAt11162Len6(), (string)ResourceUnpacker.ReadTextAt7688Len14() },
                { (string)ResourceUnpacker.ReadTextAt11690Len6(), (string)ResourceUnpacker.ReadTextAt3990Len14() },
                { (string)ResourceUnpacker.ReadTextAt11596Len6(), (string)ResourceUnpacker.ReadTextAt11468Len14() },
                { (string)ResourceUnpacker.ReadTextAt11194Len6(), (string)ResourceUnpacker.ReadTextAt8032Len8() },
                { (string)ResourceUnpacker.ReadTextAt11004Len6(), (string)ResourceUnpacker.ReadTextAt10812Len8() },
                { (string)ResourceUnpacker.ReadTextAt10534Len6(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadTextAt9838Len6(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadTextAt11228Len6(), (string)ResourceUnpacker.ReadTextAt8484Len12() },
                { (string)ResourceUnpacker.ReadTextAt10262Len6(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadTextAt12422Len6(), (string)ResourceUnpacker.ReadTextAt12476Len8() },
                { (string)ResourceUnpacker.ReadTextAt9872Len6(), (string)ResourceUnpacker.ReadTextAt7026Len6() },
                { (string)ResourceUnpacker.ReadTextAt13442Len6(), (string)ResourceUnpacker.ReadTextAt9432Len10() },
                { (string)ResourceUnpacker.ReadTextAt9232Len6(), (string)ResourceUnpacker.ReadTextAt9144Len26() },
                { (string)ResourceUnpacker.ReadTextAt4216Len6(), (string)ResourceUnpacker.ReadTextAt8232Len30() },
                { (string)ResourceUnpacker.ReadTextAt8040Len6(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadTextAt11684Len6(), (string)ResourceUnpacker.ReadTextAt7900Len8() },
                { (string)ResourceUnpacker.ReadTextAt7722Len6(), (string)ResourceUnpacker.ReadTextAt2520Len14() },
                { (string)ResourceUnpacker.ReadTextAt12346Len6(), (string)ResourceUnpacker.ReadTextAt10812Len8() },
                { (string)ResourceUnpacker.ReadTextAt9826Len6(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadTextAt6832Len6(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadTextAt1352Len6(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadTextAt6516Len6(), (string)ResourceUnpacker.ReadTextAt10354Len24() },
                { (string)ResourceUnpacker.ReadTextAt15476Len6(), (string)ResourceUnpacker.ReadTextAt412Len8() },
                { (string)ResourceUnpacker.ReadTextAt5182Len6(), (string)ResourceUnpacker.ReadTextAt412Len8() },
                { (string)ResourceUnpacker.ReadTextAt4928Len6(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadTextAt4772Len6(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadTextAt4716Len6(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadTextAt1364Len6(), (string)ResourceUnpacker.ReadTextAt4344Len32() },
                { (string)ResourceUnpacker.ReadTextAt8920Len6(), (string)ResourceUnpacker.ReadTextAt14194Len26() },
                { (string)ResourceUnpacker.ReadTextAt10016Len6(), (string)ResourceUnpacker.ReadTextAt3256Len20() },
                { (string)ResourceUnpacker.ReadTextAt3046Len6(), (string)ResourceUnpacker.ReadTextAt2866Len12() },
                { (string)ResourceUnpacker.ReadTextAt2734Len6(), (string)ResourceUnpacker.ReadTextAt2570Len14() },
                { (string)ResourceUnpacker.ReadTextAt7670Len6(), (string)ResourceUnpacker.ReadTextAt2026Len8() },
                { (string)ResourceUnpacker.ReadMapKey71(), (string)ResourceUnpacker.ReadTextAt2570Len14() },
                { (string)ResourceUnpacker.ReadMapKey72(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey73(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey74(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey75(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey76(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey77(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey78(), (string)ResourceUnpacker.ReadMapValue78() },
                { (string)ResourceUnpacker.ReadMapKey79(), (string)ResourceUnpacker.ReadMapValue78() },
                { (string)ResourceUnpacker.ReadMapKey80(), (string)ResourceUnpacker.ReadMapValue80() },
                { (string)ResourceUnpacker.ReadMapKey81(), (string)ResourceUnpacker.ReadTextAt15168Len28() },
                { (string)ResourceUnpacker.ReadMapKey82(), (string)ResourceUnpacker.ReadTextAt10562Len18() },
                { (string)ResourceUnpacker.ReadMapKey83(), (string)ResourceUnpacker.ReadTextAt15168Len28() },
                { (string)ResourceUnpacker.ReadMapKey84(), (string)ResourceUnpacker.ReadTextAt13932Len16() },
                { (string)ResourceUnpacker.ReadMapKey85(), (string)ResourceUnpacker.ReadTextAt13464Len14() },
                { (string)ResourceUnpacker.ReadMapKey86(), (string)ResourceUnpacker.ReadTextAt13464Len14() },
                { (string)ResourceUnpacker.ReadMapKey87(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey88(), (string)ResourceUnpacker.ReadMapValue88() },
                { (string)ResourceUnpacker.ReadMapKey89(), (string)ResourceUnpacker.ReadMapValue89() },
                { (string)ResourceUnpacker.ReadMapKey90(), (string)ResourceUnpacker.ReadMapValue90() },
                { (string)ResourceUnpacker.ReadMapKey91(), (string)ResourceUnpacker.ReadMapValue90() },
                { (string)ResourceUnpacker.ReadMapKey92(), (string)ResourceUnpacker.ReadMapValue90() },
                { (string)ResourceUnpacker.ReadMapKey93(), (string)ResourceUnpacker.ReadMapValue90() },
                { (string)ResourceUnpacker.ReadMapKey94(), (string)ResourceUnpacker.ReadMapValue94() },
                { (string)ResourceUnpacker.ReadMapKey95(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadMapKey96(), (string)ResourceUnpacker.ReadMapValue96() },
                { (string)ResourceUnpacker.ReadMapKey97(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadMapKey98(), (string)ResourceUnpacker.ReadMapValue98() },
                { (string)ResourceUnpacker.ReadMapKey99(), (string)ResourceUnpacker.ReadMapValue99() },
                { (string)ResourceUnpacker.ReadMapKey100(), (string)ResourceUnpacker.ReadTextAt3216Len10() },
                { (string)ResourceUnpacker.ReadMapKey101(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey102(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey103(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey104(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey105(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey106(), (string)ResourceUnpacker.ReadMapValue78() },
                { (string)ResourceUnpacker.ReadMapKey107(), (string)ResourceUnpacker.ReadMapValue78() },
                { (string)ResourceUnpacker.ReadMapKey108(), (string)ResourceUnpacker.ReadTextAt15168Len28() },
                { (string)ResourceUnpacker.ReadMapKey109(), (string)ResourceUnpacker.ReadTextAt10562Len18() },
                { (string)ResourceUnpacker.ReadMapKey110(), (string)ResourceUnpacker.ReadTextAt13464Len14() },
                { (string)ResourceUnpacker.ReadMapKey111(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey112(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey113(), (string)ResourceUnpacker.ReadTextAt3406Len14() },
                { (string)ResourceUnpacker.ReadMapKey114(), (string)ResourceUnpacker.ReadMapValue89() },
                { (string)ResourceUnpacker.ReadMapKey115(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey116(), (string)ResourceUnpacker.ReadMapValue116() },
                { (string)ResourceUnpacker.ReadMapKey117(), (string)ResourceUnpacker.ReadMapValue116() },
                { (string)ResourceUnpacker.ReadMapKey118(), (string)ResourceUnpacker.ReadMapValue116() },
                { (string)ResourceUnpacker.ReadMapKey119(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey120(), (string)ResourceUnpacker.ReadTextAt15168Len28() },
                { (string)ResourceUnpacker.ReadMapKey121(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey122(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadMapKey123(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadMapKey124(), (string)ResourceUnpacker.ReadTextAt3216Len10() },
                { (string)ResourceUnpacker.ReadMapKey125(), (string)ResourceUnpacker.ReadMapValue89() },
                { (string)ResourceUnpacker.ReadMapKey126(), (string)ResourceUnpacker.ReadMapValue126() },
                { (string)ResourceUnpacker.ReadMapKey127(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey128(), (string)ResourceUnpacker.ReadTextAt7026Len6() },
                { (string)ResourceUnpacker.ReadMapKey129(), (string)ResourceUnpacker.ReadMapValue129() },
                { (string)ResourceUnpacker.ReadMapKey130(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey131(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey132(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey133(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey134(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey135(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey136(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey137(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey138(), (string)ResourceUnpacker.ReadTextAt4898Len10() },
                { (string)ResourceUnpacker.ReadMapKey139(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey140(), (string)ResourceUnpacker.ReadMapValue88() },
                { (string)ResourceUnpacker.ReadMapKey141(), (string)ResourceUnpacker.ReadTextAt420Len12() },
                { (string)ResourceUnpacker.ReadMapKey142(), (string)ResourceUnpacker.ReadTextAt3406Len14() },
                { (string)ResourceUnpacker.ReadMapKey143(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey144(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey145(), (string)ResourceUnpacker.ReadTextAt13464Len14() },
                { (string)ResourceUnpacker.ReadMapKey146(), (string)ResourceUnpacker.ReadTextAt2534Len12() },
                { (string)ResourceUnpacker.ReadMapKey147(), (string)ResourceUnpacker.ReadTextAt5284Len20() },
                { (string)ResourceUnpacker.ReadMapKey148(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey149(), (string)ResourceUnpacker.ReadTextAt10562Len18() },
                { (string)ResourceUnpacker.ReadMapKey150(), (string)ResourceUnpacker.ReadTextAt10562Len18() },
                { (string)ResourceUnpacker.ReadMapKey151(), (string)ResourceUnpacker.ReadTextAt2026Len8() },
                { (string)ResourceUnpacker.ReadMapKey152(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey153(), (string)ResourceUnpacker.ReadTextAt3990Len14() },
                { (string)ResourceUnpacker.ReadMapKey154(), (string)ResourceUnpacker.ReadTextAt3990Len14() },
                { (string)ResourceUnpacker.ReadMapKey155(), (string)ResourceUnpacker.ReadTextAt7688Len14() },
                { (string)ResourceUnpacker.ReadMapKey156(), (string)ResourceUnpacker.ReadTextAt8484Len12() },
                { (string)ResourceUnpacker.ReadMapKey157(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey158(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadMapKey159(), (string)ResourceUnpacker.ReadTextAt12476Len8() },
                { (string)ResourceUnpacker.ReadMapKey160(), (string)ResourceUnpacker.ReadTextAt10562Len18() },
                { (string)ResourceUnpacker.ReadMapKey161(), (string)ResourceUnpacker.ReadTextAt11468Len14() },
                { (string)ResourceUnpacker.ReadMapKey162(), (string)ResourceUnpacker.ReadTextAt2026Len8() },
                { (string)ResourceUnpacker.ReadMapKey163(), (string)ResourceUnpacker.ReadTextAt5252Len8() },
                { (string)ResourceUnpacker.ReadMapKey164(), (string)ResourceUnpacker.ReadTextAt4934Len10() },
                { (string)ResourceUnpacker.ReadMapKey165(), (string)ResourceUnpacker.ReadTextAt9144Len26() },
                { (string)ResourceUnpacker.ReadMapKey166(), (string)ResourceUnpacker.ReadMapValue166() },
                { (string)ResourceUnpacker.ReadMapKey167(), (string)ResourceUnpacker.ReadTextAt7688Len14() },
                { (string)ResourceUnpacker.ReadMapKey168(), (string)ResourceUnpacker.ReadTextAt7676Len12() },
                { (string)ResourceUnpacker.ReadMapKey169(), (string)ResourceUnpacker.ReadTextAt13088Len20() },
                { (string)ResourceUnpacker.ReadMapKey170(), (string)ResourceUnpacker.ReadMapValue170() }
            };
        }
    }
}

namespace Records {
    /// <summary>
    /// sqlite-net reads the TableMap attribute through reflection. That is when
    /// SchemaConstants.GetName(Table40) runs, not at compile time, so the mapped table name is
    /// whatever ResourceUnpacker returns at run time.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table40)]
    public class Record40 {
        /// <summary>
        /// Private instance fields; the record exposes no members of its own here, only the layout
        /// that is mapped to the table.
        /// </summary>
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
        private string text;
    }

    /// <summary>
    /// Has the same five fields as Record40, but with text declared before sortOrder. The table it
    /// maps to comes only from TableId.Table39, not from the field layout.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table39)]
    public class Record39 {
        private int id;
        private int parentId;
        private string name;
        private string text;
        private int sortOrder;
    }

    internal partial class SchemaConstants {
        /// <summary>
        /// One private name per TableId member from 0 through 41, with the number in the field name
        /// matching the enum value. All are readonly and written only by the static constructor
        /// below.
        /// </summary>
        private static readonly string table0Name;
        private static readonly string table1Name;
        private static readonly string table2Name;
        private static readonly string table3Name;
        private static readonly string table4Name;
        private static readonly string table5Name;
        private static readonly string table6Name;
        private static readonly string table7Name;
        private static readonly string table8Name;
        private static readonly string table9Name;
        private static readonly string table10Name;
        private static readonly string table11Name;
        private static readonly string table12Name;
        private static readonly string table13Name;
        private static readonly string table14Name;
        private static readonly string table15Name;
        private static readonly string table16Name;
        private static readonly string table17Name;
        private static readonly string table18Name;
        private static readonly string table19Name;
        private static readonly string table20Name;
        private static readonly string table21Name;
        private static readonly string table22Name;
        private static readonly string table23Name;
        private static readonly string table24Name;
        private static readonly string table25Name;
        private static readonly string table26Name;
        private static readonly string table27Name;
        private static readonly string table28Name;
        private static readonly string table29Name;
        private static readonly string table30Name;
        private static readonly string table31Name;
        private static readonly string table32Name;
        private static readonly string table33Name;
        private static readonly string table34Name;
        private static readonly string table35Name;
        private static readonly string table36Name;
        private static readonly string table37Name;
        private static readonly string table38Name;
        private static readonly string table39Name;
        private static readonly string table40Name;
        private static readonly string table41Name;
        /// <summary>
        /// Loads all 42 names in one pass, in index order, the first time SchemaConstants is
        /// initialized. If any reader throws or returns something that is not a string,
        /// initialization fails with TypeInitializationException, and every later use of the class
        /// throws as well, with no retry.
        /// </summary>
        static SchemaConstants() {
            // The cast accepts null, so a reader that returns null leaves that table's name null
            // instead of failing here.
            table0Name = (string)ResourceUnpacker.ReadTextAt5252Len32();
            table1Name = (string)ResourceUnpacker.ReadTextAt500Len4();
            table2Name = (string)ResourceUnpacker.ReadTextAt5888Len22();
            table3Name = (string)ResourceUnpacker.ReadTextAt11782Len26();
            table4Name = (string)ResourceUnpacker.ReadTextAt2832Len24();
            table5Name = (string)ResourceUnpacker.ReadTextAt3488Len28();
            table6Name = (string)ResourceUnpacker.ReadTextAt10498Len30();
            table7Name = (string)ResourceUnpacker.ReadTextAt10134Len34();
            table8Name = (string)ResourceUnpacker.ReadTextAt432Len26();
            table9Name = (string)ResourceUnpacker.ReadTextAt9182Len28();
            table10Name = (string)ResourceUnpacker.ReadTextAt8696Len24();
            table11Name = (string)ResourceUnpacker.ReadTextAt5902Len8();
            table12Name = (string)ResourceUnpacker.ReadTextAt8138Len12();
            table13Name = (string)ResourceUnpacker.ReadTextAt3374Len14();
            table14Name = (string)ResourceUnpacker.ReadTextAt9238Len16();
            table15Name = (string)ResourceUnpacker.ReadTextAt7256Len34();
            table16Name = (string)ResourceUnpacker.ReadTextAt6572Len36();
            table17Name = (string)ResourceUnpacker.ReadTextAt4862Len36();
            table18Name = (string)ResourceUnpacker.ReadTextAt2130Len22();
            table19Name = (string)ResourceUnpacker.ReadTextAt2144Len8();
            table20Name = (string)ResourceUnpacker.ReadTextAt3488Len24();
            table21Name = (string)ResourceUnpacker.ReadTextAt2832Len10();
            table22Name = (string)ResourceUnpacker.ReadTextAt3556Len26();
            table23Name = (string)ResourceUnpacker.ReadTextAt432Len12();
            table24Name = (string)ResourceUnpacker.ReadTextAt3216Len34();
            table25Name = (string)ResourceUnpacker.ReadTextAt11844Len36();
            table26Name = (string)ResourceUnpacker.ReadTextAt7992Len34();
            table27Name = (string)ResourceUnpacker.ReadTextAt6540Len22();
            table28Name = (string)ResourceUnpacker.ReadTextAt9908Len36();
            table29Name = (string)ResourceUnpacker.ReadTextAt420Len38();
            table30Name = (string)ResourceUnpacker.ReadTextAt13286Len26();
            table31Name = (string)ResourceUnpacker.ReadTextAt14716Len24();
            table32Name = (string)ResourceUnpacker.ReadTextAt14428Len46();
            table33Name = (string)ResourceUnpacker.ReadTextAt4446Len32();
            table34Name = (string)ResourceUnpacker.ReadTextAt4452Len26();
            table35Name = (string)ResourceUnpacker.ReadTextAt12382Len20();
            table36Name = (string)ResourceUnpacker.ReadTextAt11808Len36();
            table37Name = (string)ResourceUnpacker.ReadTextAt11234Len6();
            table38Name = (string)ResourceUnpacker.ReadTextAt11168Len20();
            table39Name = (string)ResourceUnpacker.ReadTextAt10820Len32();
            table40Name = (string)ResourceUnpacker.ReadTextAt2826Len30();
            table41Name = (string)ResourceUnpacker.ReadTextAt5284Len44();
        }

        /// <summary>
        /// Every member has an explicit int value equal to its suffix, so the values stay the same
        /// if members are reordered or new ones are added. Enum values are compile-time constants,
        /// which is what allows the record classes to pass them as attribute arguments. C# does not
        /// range-check enums, so any int, even one outside 0 to 41, can still be cast to TableId.
        /// </summary>
        internal enum TableId : int {
            Table0 = 0,
            Table1 = 1,
            Table2 = 2,
            Table3 = 3,
            Table4 = 4,
            Table5 = 5,
            Table6 = 6,
            Table7 = 7,
            Table8 = 8,
            Table9 = 9,
            Table10 = 10,
            Table11 = 11,
            Table12 = 12,
            Table13 = 13,
            Table14 = 14,
            Table15 = 15,
            Table16 = 16,
            Table17 = 17,
            Table18 = 18,
            Table19 = 19,
            Table20 = 20,
            Table21 = 21,
            Table22 = 22,
            Table23 = 23,
            Table24 = 24,
            Table25 = 25,
            Table26 = 26,
            Table27 = 27,
            Table28 = 28,
            Table29 = 29,
            Table30 = 30,
            Table31 = 31,
            Table32 = 32,
            Table33 = 33,
            Table34 = 34,
            Table35 = 35,
            Table36 = 36,
            Table37 = 37,
            Table38 = 38,
            Table39 = 39,
            Table40 = 40,
            Table41 = 41,
        }
    }

    /// <summary>
    /// Adapts a TableId to sqlite-net's TableAttribute by passing the name SchemaConstants.GetName
    /// returns for it as the table name. The constructor is internal, which still allows the
    /// attribute usages in this assembly. The lookup runs each time reflection builds the attribute
    /// object, not when a record class loads.
    /// </summary>
    internal class TableMapAttribute : SQLite.TableAttribute { internal TableMapAttribute(SchemaConstants.TableId table) : base(SchemaConstants.GetName(table)) { } }
    /// <summary>
    /// Does the same for sqlite-net's ColumnAttribute: the name SchemaConstants.GetName returns for
    /// the given TableId becomes the column name.
    /// </summary>
    internal class ColumnMapAttribute : SQLite.ColumnAttribute { internal ColumnMapAttribute(SchemaConstants.TableId table) : base(SchemaConstants.GetName(table)) { } }

    /// <summary>
    /// Same field layout as Record24 and Record28 (id, parentId, name, sortOrder, flags); only the
    /// TableId argument decides which table each one binds to.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table0)]
    public class Record0 {
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
        private int flags;
    }

    /// <summary>
    /// Same four fields as Record25, bound to the table for TableId.Table7.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table7)]
    public class Record7 {
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
    }

    [TableMap(SchemaConstants.TableId.Table10)]
    public partial class Record10 {
        /// <summary>
        /// Has eleven fields, more than any other record here. It mixes ints, strings and one bool
        /// (visible), which is false until set.
        /// </summary>
        private int id;
        private int parentId;
        private int kind;
        private int sortOrder;
        private int flags;
        private string name;
        private string label;
        private string units;
        private bool visible;
        private string format;
        private string extra;

        /// <summary>
        /// Delegates to ToDelimitedString with a comma separator, so the text is whatever that
        /// method builds for ','.
        /// </summary>
        public override string ToString() { return ToDelimitedString(','); }
    }

    [TableMap(SchemaConstants.TableId.Table18)]
    public partial class Record18 {
        private int id;
        private string name;
        /// <summary>
        /// Returns the Name member directly. If Name yields null, ToString returns null rather than
        /// an empty string, so callers that call methods on the result would throw.
        /// </summary>
        public override string ToString() { return Name; }
    }

    [TableMap(SchemaConstants.TableId.Table20)]
    public partial class Record20 {
        private int id;
        private string name;
        /// <summary>
        /// Same name-only ToString as Record18, with the same null behaviour.
        /// </summary>
        public override string ToString() { return Name; }
    }

    [TableMap(SchemaConstants.TableId.Table22)]
    public partial class Record22 {
        private int id;
        private string name;
        /// <summary>
        /// Same name-only ToString as Record18 and Record20, with the same null behaviour.
        /// </summary>
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// Carries only an id and a parentId. Like Record10, Record18, Record20 and Record22, it has no
    /// WelmeBex.Preserve attribute.
    /// </summary>
    [TableMap(SchemaConstants.TableId.Table2)]
    public class Record2 {
        private int id;
        private int parentId;
    }

    /// <summary>
    /// Same five-field layout as Record0, resolved to the table for TableId.Table24 when sqlite-net
    /// reads the attribute.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table24)]
    public class Record24 {
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
        private int flags;
    }

    /// <summary>
    /// Same four fields as Record7, bound to TableId.Table25.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table25)]
    public class Record25 {
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
    }

    /// <summary>
    /// Has id, name and sortOrder but, unlike the other Preserve-marked records, no parentId field.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table41)]
    public class Record41 {
        private int id;
        private string name;
        private int sortOrder;
    }

    /// <summary>
    /// Has id, parentId and name, with no sortOrder, bound to TableId.Table26.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table26)]
    public class Record26 {
        private int id;
        private int parentId;
        private string name;
    }

    /// <summary>
    /// Same five-field layout as Record0 and Record24, bound to TableId.Table28.
    /// </summary>
    [WelmeBex.Preserve(AllMembers = true)]
    [TableMap(SchemaConstants.TableId.Table28)]
    public class Record28 {
        private int id;
        private int parentId;
        private string name;
        private int sortOrder;
        private int flags;
    }
}
