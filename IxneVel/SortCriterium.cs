/*
 * Pairs a sort key with a localized label. The constructor stores the key and looks up its label
 * text through the given resource manager, ToString returns that label so the object shows as
 * text, and GetTypeByName turns a stored key name back into the enum value.
 */
namespace IxneVel
{
	public class SortCriterium
	{
		public Type type;
		public string display;

		public enum Type
		{
			Name,
			Size,
			TimeChanged,
			TimePictureShot,
		};

		public SortCriterium (Type t, System.Resources.ResourceManager rm)
		{
			type = t;

			switch (type)
			{
				case Type.Name:
					display = rm.GetString("SortByName");
					break;

				case Type.Size:
					display = rm.GetString("SortBySize");
					break;

				case Type.TimeChanged:
					display = rm.GetString("SortByTimeChanged");
					break;

				case Type.TimePictureShot:
					display = rm.GetString("SortByTimePictureShot");
					break;

				default:
					display = "undefined";
					break;
			}
		}

		/// <summary>
		/// Any name that matches no case, null included, falls back to Name instead of failing.
		/// </summary>
		public static Type GetTypeByName (string name)
		{
			switch (name)
			{
				case "Name":
					return Type.Name;

				case "Size":
					return Type.Size;

				case "TimeChanged":
					return Type.TimeChanged;

				case "TimePictureShot":
					return Type.TimePictureShot;

				default:
					return Type.Name;
			}
		}

		public override string ToString ()
		{
			return display;
		}
	}
}
