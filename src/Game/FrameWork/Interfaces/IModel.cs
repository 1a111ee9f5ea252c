/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace Game.FrameWork.Interfaces
{
	public interface IModel
	{
	}
}
