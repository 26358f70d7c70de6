namespace EngineRoom.Services
{
	/// <summary>
	/// A service that the program loads and unloads.
	/// </summary>
	public interface IService
	{
		/// <summary>
		/// Called when the service is loaded; returns true on success.
		/// </summary>
		bool OnServiceLoad();

		/// <summary>
		/// Called when the service is unloaded; returns true on success.
		/// </summary>
		bool OnServiceUnload();
	}
}
