/// <summary>
/// Chooses whether light shaft shadowmaps are Dynamic or Static.
/// </summary>
public enum LightShaftsShadowmapMode
{
	Dynamic = 0, 
	Static = 1,	
}
