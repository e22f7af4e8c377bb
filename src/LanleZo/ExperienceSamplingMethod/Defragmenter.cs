using UnityEngine;

namespace LanleZo.ExperienceSamplingMethod
{
	/// <summary>
	/// 経験サンプリング法用のデフラグを制御するインターフェイス。
	/// </summary>
	public interface Defragmenter
	{
		#region メソッド
		/// <summary>
		/// デフラグを実行するインターフェイス。
		/// </summary>
		void Defrag();
		#endregion
	}
}
