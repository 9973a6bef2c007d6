namespace Managed.IoT.Tools
{
    public interface IToolDataConverter
    {
        /// <summary>
        /// Converts data in a tool based on parameter types
        /// </summary>
        /// <param name="param"></param>
        /// <param name="data"></param>
        void ConvertData(PSParameter param, object data);
    }
}
