/// <summary>
/// Volume and pan; SoundChannel applies only the volume to its AudioSource.
/// </summary>
[System.Serializable]
public class SoundTransform
{
    public float volume;
    public float pan;
    
    public SoundTransform(float pVolume)
    {
        volume = pVolume;
    }
}
