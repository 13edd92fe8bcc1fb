// Stand-in for Unibill's ProductDefinition: runtime product list type of Unibiller.Initialise (only ever passed null).
namespace Unibill
{
	/// <summary>A product added at run time (unused: the items come from the inventory).</summary>
	public class ProductDefinition
	{
	}
}
