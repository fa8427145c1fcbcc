/*
 * Three outcome values, Failed, Skipped and Finished, numbered 0 to 2.
 */
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
}
