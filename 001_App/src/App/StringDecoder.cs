namespace App
{
	internal static class StringDecoder
	{
		/// <summary>
		/// Path of the named file in the integrator's data folder, as RestGateway2.GetIntegradorFilePath gives it.
		/// </summary>
		internal static string ux(string name)
		{
			return Integrador.Support.RestGateway2.GetIntegradorFilePath(name);
		}
	}
}
