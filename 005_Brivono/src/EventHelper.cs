using System;

namespace Brivono
{
	/// <summary>
	/// 事件。 
	/// </summary>
	public class EventHelper
	{
		/// <summary>
		/// 检查是否在事件列表中
		/// </summary>
		/// <param name="handler">事件处理委托</param>
		/// <param name="delegat">要验证的委托</param>
		/// <returns></returns>
		public static bool IsInInvocationList(Delegate handler, Delegate delegat)
		{
			// A null handler has no subscribers and yields false.
			if (handler != null)
			{
				Delegate[] delegats = handler.GetInvocationList();
				foreach (Delegate delegat1 in delegats)
				{
					// Delegate equality compares target and method, so the same method bound to
					// another instance does not match.
					if (delegat1.Equals(delegat))
					{
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// 不在列表中
		/// </summary>
		/// <param name="handler"></param>
		/// <param name="delegat"></param>
		/// <returns></returns>
		public static bool NotInInvocationList(Delegate handler, Delegate delegat)
		{
			return !IsInInvocationList(handler, delegat);
		}

		/// <summary>
		/// 删除无效的事件，防止下一次被触发时产生异常。 
		/// </summary>
		/// <param name="eh">要删除的事件。</param>
		public static void RemoveDeadTargets(ref EventHandler eh)
		{
			if (eh != null)
			{
				System.Collections.IEnumerator ie = eh.GetInvocationList().GetEnumerator();
				while (ie.MoveNext())
				{
					EventHandler e = (EventHandler)ie.Current;
					if (e.Target == null)
					{
						eh -= e;
					}
				}
			}
		}
	}
}
