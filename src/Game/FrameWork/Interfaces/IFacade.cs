/*
 * Declares storing a Model under a name and fetching it back by that name.
 */
using Game.FrameWork.Core;
namespace Game.FrameWork.Interfaces
{
	public interface IFacade
	{
		void RegisterModel(string modelName, Model model);
		Model RetrieveModel(string modelName);
	}
}
