/*
 * A public class with no members beyond a parameterless constructor.
 */
namespace IntegradorNFCE.Models
{
	public class ServicoModels
	{
		public ServicoModels()
		{
		}
	}
}
