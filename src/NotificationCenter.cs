using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One centre shared by the whole game. An observer registers for a name, and every notification
/// posted under that name calls the observer's method of the same name, with the Notification, or
/// with nothing when the method takes no parameter. Destroyed observers are skipped and dropped.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!observadores.ContainsKey(name))
			observadores[name] = new List<Component>();
		observadores[name].Add(observer);
	}

	public void PostNotification(Component aSender, string aName, object aData = null)
	{
		List<Component> lista;
		if (!observadores.TryGetValue(aName, out lista))
			return;

		Notification notificacion = new Notification(aSender, aName, aData);
		lista.RemoveAll(observer => observer == null);
		foreach (Component observer in lista.ToArray())
			observer.SendMessage(aName, notificacion);
	}
}
