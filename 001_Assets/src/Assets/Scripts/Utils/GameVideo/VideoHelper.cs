using System.IO;

namespace Assets.Scripts.Utils.GameVideo {
    /// <summary>
    /// Records a game to a file (a tournament server keeps each game as a replay): the file
    /// starts with the header, one JSON line.
    /// </summary>
    public static class VideoHelper {
        private static StreamWriter writer;

        public static void StartVideoCapturing(string fileName, VideoHeader header) {
            StopVideoCapturing();
            var folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder)) {
                Directory.CreateDirectory(folder);
            }
            writer = new StreamWriter(fileName, false);
            writer.WriteLine(JsonUtils.SerializeToJson(header));
        }

        public static void StopVideoCapturing() {
            if (writer != null) {
                writer.Dispose();
                writer = null;
            }
        }
    }
}
