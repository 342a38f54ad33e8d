/*
 * Pairs a sort direction with a localized label read from resource keys; ToString yields that
 * label, and GetTypeByName maps a stored name back to the enum.
 */
namespace IxneVel
{
	public class SortDirection
	{
		public Type type;
		public string display;

		public enum Type
		{
			Ascending,
			Descending
		};

		public SortDirection (Type t, System.Resources.ResourceManager rm)
		{
			type = t;

			switch (type)
			{
				case Type.Ascending:
					display = rm.GetString("SortDirAsc");
					break;

				case Type.Descending:
					display = rm.GetString("SortDirDesc");
					break;

				default:
					display = "undefined";
					break;
			}
		}

		/// <summary>
		/// Any unrecognized name, null included, yields Ascending.
		/// </summary>
		public static Type GetTypeByName (string name)
		{
			switch (name)
			{
				case "Ascending":
					return Type.Ascending;

				case "Descending":
					return Type.Descending;

				default:
					return Type.Ascending;
			}
		}

		public override string ToString ()
		{
			return display;
		}
	}
}
