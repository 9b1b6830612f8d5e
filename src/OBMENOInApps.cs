/// <summary>
/// The in-app product ids, in the order Menu uses them: no ads, all levels, all trains.
/// </summary>
public class OBMENOInApps
{
	public static readonly OBMENOInApps Instance = new OBMENOInApps ();
	public string[] allSkus = { "noads", "unlockalllevels", "unlockalltrains" };
}
