namespace EngineRoom.Services
{
	/// <summary>
	/// Base service whose load and unload succeed; subclasses override them and call the base.
	/// </summary>
	public abstract class AbstractService : IService
	{
		#region IService Members

		public virtual bool OnServiceLoad()
		{
			return true;
		}

		public virtual bool OnServiceUnload()
		{
			return true;
		}

		#endregion
	}
}
