/// <summary>
/// Serializable record carrying an integer id, where -1 means null.
/// </summary>
[System.Serializable]
public class ModelBase
{
    public int id;

    public ModelBase(int pId) {
        id = pId;
    }

    /// <summary>
    /// Derived types may override this null test.
    /// </summary>
    public virtual bool isNull {
        get {  return id==-1;   }
    }
}
