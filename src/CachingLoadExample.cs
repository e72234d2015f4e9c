/*
 * Reads an XML list from a fixed address and, for each of its first three child elements, loads an
 * asset bundle through Unity's cache, keyed by that element's version number. UcitajXML sets the
 * shared fields version and AssetSeUcitava, then starts DownloadAndCache and waits until that
 * coroutine clears AssetSeUcitava. Only then does it move to the next entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

public class CachingLoadExample : MonoBehaviour {

	public string BundleURL1;
	public string BundleURL2;
	public string BundleURL3;
	public static bool AssetUcitan=true;
	private string AssetName;
	bool AssetSeUcitava = true;
	private WWW www;
	private int version;
	private string aset;
	private string VerzijaPrefaba;
	private string NamePrefaba;

	void Start () {
		StartCoroutine (UcitajXML ());
	}

	/// <summary>
	/// AssetSeUcitava is cleared before the error check, so a failed download still ends
	/// UcitajXML's wait before the exception is thrown.
	/// </summary>
	IEnumerator DownloadAndCache (string URL, string Ime) {
		while (!Caching.ready)
			yield return null;
		// Start a download of the given URL
		using (WWW download = WWW.LoadFromCacheOrDownload (URL, version)) {
			// Progress is logged only while the static AssetUcitan is false, and it is set back to
			// true after that download.
			if(AssetUcitan==false)
			{Debug.Log ("Usao u download");
			// Wait for download to complete
			while (!download.isDone) {
				float Napredak=download.progress*100;
				Debug.Log("Downloading: "+Napredak);
				yield return null;
			}
				Debug.Log ("Download zavrsen");
				AssetUcitan = true;}
            
			AssetSeUcitava=false;
			// Check if there was an error
			if (download.error != null)
			{
				throw new System.Exception("WWW download had an error:" + download.error);
			}
			
			// Get the loaded AssetBundle
			AssetBundle bundle = download.assetBundle;
			
			// The main asset is instantiated only when the name is empty.
			if (Ime==""){
			Instantiate(bundle.mainAsset);}
			else{
				AssetSeUcitava=false;
			}
			
			// Unload the AssetBundles compressed contents to conserve memory
			bundle.Unload(false);
		} // memory is freed from the web stream (www.Dispose() gets called implicitly)
	}

	IEnumerator UcitajXML(){
		www = new WWW("http://www.content-host.example/content/Monkey/AssetBundle.xml");
		yield return www;
        if (www.error == null) 
		{
            Debug.Log("Loaded following XML string" + www.data); //Debug
			aset=www.data;
			
			XElement xmlNov = XElement.Parse(aset);      
            var xmls = xmlNov.Elements(); 
			int Total;
			Total=xmls.Count();
			Debug.Log(Total);
			for(int i=0; i<Total;i++){
			AssetSeUcitava=true;
			VerzijaPrefaba=xmls.ElementAt(i).Value;
			NamePrefaba=xmls.ElementAt(i).Attribute("ime").Value;
			Debug.Log("Red "+i+" Verzija prefaba :"+VerzijaPrefaba+" Ime prefaba: "+NamePrefaba);
			// The element text must be an integer: "3" gives cache version 3, and text that is not
			// a number throws.
			version=System.Int32.Parse(VerzijaPrefaba);
			AssetName=NamePrefaba;
				// The entry index picks the URL field: entry 0 uses BundleURL1, 1 uses BundleURL2
				// and 2 uses BundleURL3. From the fourth entry on, nothing is loaded.
				if (i==0){StartCoroutine(DownloadAndCache (BundleURL1, AssetName));}
				else if (i==1){StartCoroutine(DownloadAndCache (BundleURL2, AssetName));}
				else if (i==2){StartCoroutine(DownloadAndCache (BundleURL3, AssetName));} 
				else{AssetSeUcitava=false;}
				while (AssetSeUcitava){yield return null;}
			}
			
			
        }
		else 
		{
            Debug.Log("ERROR: " + www.error); //Debug
        }
		www.Dispose();
	
	}
}
