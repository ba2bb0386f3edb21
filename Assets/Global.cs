/// <summary>
/// Lazily created single shared instance that holds the name of the chosen scene.
/// </summary>
public class Global
{
    public string loadName;	/* 選擇場景名稱*/

    static Global instance;

    public Global()
    {

    }

    public static Global GetInstance()
    {
        if (instance == null)
        {
            instance = new Global();
        }
        return instance;
    }
}
