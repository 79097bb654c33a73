/*
 * Holds message format strings whose {0} and {1} placeholders are filled by String.Format, plus
 * static Code, Title and Name fields that start empty.
 */
namespace C1.Win
{
	internal class C1CompactProductInfo
	{
        internal const string msg1 = "The {0} class does not implement {1} interface.";
        internal const string msg2 = "{0} is not a descendant of the System.Windows.Forms.Control class.";
        internal const string msg3 = "{0} does not have a valid license. Please recompile the program with a licensed version of this product.";
        internal const string msg4 = "About {0}";
        internal const string msg5 = "instance";
		/// <summary>
		/// Keeps the class from being instantiated.
		/// </summary>
		private C1CompactProductInfo()
		{			
		}
		internal static string Code = "";
		internal static string Title = "";
		internal static string Name = "";
	}
}
