/// <summary>
/// read prints each line of TestFile.txt, resolved against the process working directory, to the
/// Unity console; any exception, such as a missing file, is caught and its message is printed
/// instead.
/// </summary>
[System.Serializable]
public class TextFileReader : UnityEngine.MonoBehaviour
{
    public virtual void read ()
    {
        try {
            System.IO.StreamReader sr = new System.IO.StreamReader("TestFile.txt");
            for (string line = sr.ReadLine(); line != null; line = sr.ReadLine()) {
                UnityEngine.MonoBehaviour.print(line);
            }
            sr.Close();
        }
        catch (System.Exception e) {
            UnityEngine.MonoBehaviour.print("The file could not be read:");
            UnityEngine.MonoBehaviour.print(e.Message);
        }
    }
}
