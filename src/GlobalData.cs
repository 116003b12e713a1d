using UnityEngine;

public class GlobalData  
{
    public static string AssetPath()
    {
#if UNITY_EDITOR         //是路径定义的标签
		return Application.streamingAssetsPath + "/";//在编辑模式下的路径
#elif UNITY_ANDROID      
		return Application.streamingAssetsPath + "/" ;//在Android系统下的路径
#elif UNITY_IPHONE	     
		return Application.streamingAssetsPath + "/";//在IOS系统下的路径
#else 	     
		return Application.streamingAssetsPath +"/";
#endif

    }

    public static string SavePath()
    {
        Debug.Log(Application.persistentDataPath);
        return Application.persistentDataPath + "/Data";
    }


  
    public static string  GetCachePath()
    {
        return "jar:file://" + Application.dataPath + "!/assets/";
    }

}
