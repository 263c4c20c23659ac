using UnityEngine;

/// <summary>
/// Message handed to observers; data stays null unless the three-argument constructor is used, and
/// receivers cast it themselves.
/// </summary>
public class Notification
{
	//This keeps track of who is sending the message
	public Component sender;
	//This keeps tracks of the notification name
	public string name;
	//This can hold any additional information to transmit with notification
	public object data;
	
	public Notification(Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
		data = null;
	}
	
	public Notification(Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
