namespace NineRays.Decompiler
{
	internal class NotDecompile : global::System.Attribute
	{
		public NotDecompile()
		{
		}
	}
}
