/*
 * Bundles a text, an expression stack, a model element array and a flag, all readonly; the only
 * constructor is private, so instances come from inside this class.
 */
using System.Collections.Generic;
using Nodes;

namespace App.Caching
{
  public class DescriptorStack
  {
    private readonly Stack<ExpressionBase> expressions;
    private readonly string text;
    private readonly ModelElement[] elements;
    private readonly bool flag;

    private DescriptorStack(string text, Stack<ExpressionBase> expressions, ModelElement[] elements, bool flag)
    {
      this.text = text;
      this.expressions = expressions;
      this.elements = elements;
      this.flag = flag;
    }
  }
}
