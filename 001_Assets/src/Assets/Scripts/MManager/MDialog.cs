namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The mission's dialog lines, played a group at a time: NextSpeakerById or NextSpeakers picks
    /// the group, NextSpeech steps to its next line, Speaker and Speech give the current line.
    /// </summary>
    public class MDialog
    {
        public MSpeech[] _speeches = new MSpeech[0];
        public int _current_group;
        private int _index = -1;

        public void NextSpeakerById(int id)
        {
            _current_group = id;
            _index = -1;
        }

        public void NextSpeakers()
        {
            _current_group++;
            _index = -1;
        }

        /// <summary>
        /// False when the group has no more lines.
        /// </summary>
        public bool NextSpeech()
        {
            for (int i = _index + 1; i < _speeches.Length; i++)
                if (_speeches[i]._group == _current_group)
                {
                    _index = i;
                    return true;
                }
            _index = _speeches.Length;
            return false;
        }

        public string Speaker()
        {
            return Current() != null ? Current()._speaker : string.Empty;
        }

        public string Speech()
        {
            return Current() != null ? Current()._speech : string.Empty;
        }

        private MSpeech Current()
        {
            return _index >= 0 && _index < _speeches.Length ? _speeches[_index] : null;
        }
    }
}
