using System.Collections; using System.Collections.Generic; using UnityEngine; using System.Net; using System.Net.Sockets; public class NetworkBroadcaster : MonoBehaviour { public delegate void NetworkEvent(); public static event NetworkEvent OnSwitchARView;

public int Port = 47800; private UdpClient client;

// Listens on every address of this device, so whatever machine sends the view-switch signal is heard.
void OnEnable () { client = new UdpClient(Port); }
void OnDisable () { client.Close(); }

/// <summary>
/// Each datagram raises OnSwitchARView once. Only what has already arrived is read, so a frame never waits on the network.
/// </summary>
void Update () { while(client.Available > 0) { IPEndPoint sender = null; client.Receive(ref sender); if(OnSwitchARView != null) { OnSwitchARView(); } } }
}
