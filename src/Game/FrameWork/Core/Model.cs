/*
 * Marker base class for data models, holding only a static name.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;


namespace Game.FrameWork.Core
{
    /// <summary>
    /// 数据中心
    /// </summary>
	public class Model : IModel
	{
		public static string NAME = "Model";
	}

}
