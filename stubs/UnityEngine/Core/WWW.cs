// Stand-in for the Unity engine (UnityEngine.WWW, WWWForm): real HTTP on a background task; a coroutine can wait on it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        internal readonly List<(string Name, byte[] Data, string FileName, string MimeType)> m_Files = new List<(string, byte[], string, string)>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_Files.Add((fieldName, contents, fileName, mimeType));
        }

        // Multipart when there are files, else url-encoded, as Unity sends it.
        internal HttpContent ToContent()
        {
            if (m_Files.Count == 0)
            {
                return new FormUrlEncodedContent(m_Fields);
            }
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in m_Fields)
            {
                content.Add(new StringContent(field.Value, Encoding.UTF8), field.Key);
            }
            foreach (var file in m_Files)
            {
                ByteArrayContent part = new ByteArrayContent(file.Data);
                part.Headers.TryAddWithoutValidation("Content-Type", file.MimeType ?? "application/octet-stream");
                content.Add(part, file.Name, file.FileName);
            }
            return content;
        }
    }

    public sealed class WWW : CustomYieldInstruction
    {
        /// <summary>
        /// The shared HttpClient keeps its default 100-second timeout, so a slower request ends
        /// with isDone true and its timeout message in error, while Unity's WWW sets no timeout of
        /// its own.
        /// </summary>
        private static readonly HttpClient s_Client = new HttpClient();
        private volatile bool m_Done;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;

        public WWW(string url) : this(url, (WWWForm)null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage response = form is null
                        ? await s_Client.GetAsync(url)
                        : await s_Client.PostAsync(url, form.ToContent()))
                    {
                        m_Bytes = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode)
                        {
                            m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                }
                catch (Exception e)
                {
                    m_Error = e.Message;
                }
                m_Done = true;
            });
        }

        public bool isDone
        {
            get { return m_Done; }
        }

        // null while loading or on success.
        public string error
        {
            get { return m_Done ? m_Error : null; }
        }

        public string text
        {
            get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; }
        }

        public override bool keepWaiting
        {
            get { return !m_Done; }
        }
    }
}
