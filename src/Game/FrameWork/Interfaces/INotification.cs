/*
 * A notice pairs a string type with an untyped body; both can be set.
 */
namespace Game.FrameWork.Interfaces
{
	public interface INotification
	{
		string Type { get; set; }
		object Body { get; set; }
	}
}
