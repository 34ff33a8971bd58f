namespace SolvaRo.Tools
{
    /// <summary>
    /// List item that shows its text and carries the code stored in the model.
    /// </summary>
    public class ListBoxElement
    {
        private string m_strText;

        public ListBoxElement(string strText, string strKey)
        {
            m_strText = strText;
            Key = strKey;
        }

        public string Key { get; private set; }

        public override string ToString()
        {
            return m_strText;
        }
    }
}
