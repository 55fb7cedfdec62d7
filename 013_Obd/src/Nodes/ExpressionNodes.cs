/*
 * Defines expression tree nodes under ExpressionBase, which requires an IsEquivalentTo comparison.
 * Value nodes hold an int, a double or a count; other nodes wrap a Register or a Phase; named
 * nodes add a name, an Owner element and an abstract Scope. Several ToString overrides format a
 * member through a pattern from StringDecoder.
 */
using App.Caching;
using App.StringDecoding;
using Configuration;

namespace Nodes
{
    internal partial class IntegerValueNode : ValueNode
    {
        private readonly int value;

        internal IntegerValueNode(int value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            // Formats acnu with the pattern from StringDecoder.aknj(); a null pattern would make
            // string.Format throw ArgumentNullException.
            return string.Format((string)StringDecoder.aknj(), acnu);
        }
    }

    internal partial class DoubleValueNode : ValueNode
    {
        private readonly double value;

        internal DoubleValueNode(double value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return string.Format((string)StringDecoder.akni(), acnv);
        }
    }

    internal partial class CountNode : ValueNode
    {
        private readonly int count;

        internal CountNode(int count)
        {
            this.count = count;
        }
    }

    internal partial class ObjectNode : ExpressionBase
    {
        private readonly Register register;

        internal ObjectNode(Register register)
        {
            this.register = register;
        }

        public override string ToString()
        {
            // Delegates to acnx, so a null acnx throws NullReferenceException.
            return acnx.ToString();
        }
    }

    internal abstract class ValueNode : ExpressionBase
    {
    }

    internal partial class ExpressionNode : ExpressionBase
    {
        private readonly Phase phase;

        internal ExpressionNode(Phase phase)
        {
            this.phase = phase;
        }

        public override string ToString()
        {
            return string.Format((string)StringDecoder.aknh(), acny);
        }
    }

    internal abstract class NamedValueNode : ValueNode
    {
        private readonly string name;
        /// <summary>
        /// Protected and not readonly, so subclasses can set it after construction.
        /// </summary>
        protected ModelElement Owner;

        /// <summary>
        /// Each named subclass returns its own ReadingKind.
        /// </summary>
        protected abstract ReadingKind Scope { get; }

        protected NamedValueNode(string name)
        {
            this.name = name;
        }
    }

    internal partial class NamedNode : NamedValueNode
    {
        public NamedNode(string name)
            : base(name)
        {
        }
    }

    internal partial class AliasNode : NamedValueNode
    {
        private readonly string alias;

        /// <summary>
        /// Passes null as the base name; the alias is kept in its own field instead.
        /// </summary>
        public AliasNode(string alias)
            : base(null)
        {
            this.alias = alias;
        }
    }

    internal partial class LabelNode : NamedValueNode
    {
        public LabelNode(string name)
            : base(name)
        {
        }
    }

    internal abstract class ExpressionBase
    {
        /// <summary>
        /// Every concrete node must implement this comparison.
        /// </summary>
        internal abstract bool IsEquivalentTo(ExpressionBase other);
    }
}
