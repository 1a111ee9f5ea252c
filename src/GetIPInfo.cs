/*
 * Looks up location details for an IP address over HTTP in a coroutine. On success it stores the
 * country id and the city, with a localized piece of text removed, in Common and sends
 * gm_get_ip_succ through the facade. On failure it only logs the error.
 */
using System.Collections;
using UnityEngine;

using LitJson;
public class GetIPInfo : MonoBehaviour {
	private WWW www;
	private WWWForm form;
	

	public void getIP (string ip) {
		www = new WWW("http://ip.taobao.com/service/getIpInfo.php?ip="+ip);
		
		StartCoroutine(WaitForRequest(www));
	}
	
	IEnumerator WaitForRequest(WWW www)
	{
	        yield return www;
		if (www.error != null) {
			Debug.Log("fail to request..." + www.error);
		} else if (www.isDone){ 
			string iptext = www.text;
			JsonData jdata = JsonMapper.ToObject (iptext);		
			Common.country_id = jdata["data"]["country_id"].ToString();
			Common.city = jdata["data"]["city"].ToString().Replace(Lang.Get("city_tip"), string.Empty);
			Common.facade.SendNotification("gm_get_ip_succ");
		}
	}
	

}
