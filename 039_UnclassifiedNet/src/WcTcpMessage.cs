using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Unclassified.Net
{
	/// <summary>
	/// TcpMessage which is send between TcpServer and TcpClient
	/// </summary>
	[Serializable]
	public class WcTcpMessage
	{
		/// <summary>
		/// Message ID
		/// </summary>
		public int MessId { get; set; }

        /// <summary>
        /// Optional Message field (also used for data)
        /// </summary>
		public string Message { get; set; }

        /// <summary>
        /// Optional data field
        /// </summary>
		public string Data { get; set; }

		/// <summary>
		/// Needed for initializing a deserialisation
		/// </summary>
		public WcTcpMessage() { }

		/// <summary>
		/// Constructor for a simple text message
		/// </summary>
		/// <param name="message"></param>
		public WcTcpMessage(string message)
		{
			this.MessId = WcGlobalMessageIds.MESSAGE_ID_TEXT;
			this.Message = message;
		}

		/// <summary>
		/// Constructor for a message
		/// </summary>
		/// <param name="id"></param>
		/// <param name="message"></param>
		/// <param name="data"></param>
		public WcTcpMessage(int id, string message, string data)
		{
			this.MessId = id;
			this.Message = message;
			this.Data = data;
		}

		/// <summary>
		/// Creates a TcpMessage, from a received ByteArray
		/// </summary>
		/// <param name="bytes">ByteArray of the received message</param>
		/// <returns><see cref="WcTcpMessage"/> created from the received ByteArray</returns>
		public static WcTcpMessage CreateTcpMessage(byte[] bytes)
		{
			// Never throws. Bytes that are not valid XML fall back to a TEXT message, and an ERROR
			// message is returned only if reading them as text also fails, e.g. null bytes.
			try
			{
				using (StreamReader reader = new StreamReader(new MemoryStream(bytes)))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(WcTcpMessage));
					// With DTDs prohibited and no resolver, input with a DOCTYPE fails here and is
					// returned as plain text.
					XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

					using (XmlReader xmlReader = XmlReader.Create(reader, settings))
					{
						return (WcTcpMessage)serializer.Deserialize(xmlReader);
					}
				}

			}
			catch
			{
				try
				{
					// A new stream is needed because the first reader disposed its stream.
					string text = new StreamReader(new MemoryStream(bytes) {
						Position = 0
					}).ReadToEnd();

					return new WcTcpMessage(WcGlobalMessageIds.MESSAGE_ID_TEXT,text,null);
				} catch
				{
                    return new WcTcpMessage(WcGlobalMessageIds.MESSAGE_ID_ERROR, "Error in MessageStream", "");
                }
			}
		}

		/// <summary>
		/// Converts this WcTcpMessage to its ByteArray.
		/// </summary>
		/// <returns>Byte array of this WcTcpMessage</returns>
		public byte[] ToArray()
		{
			try
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					XmlSerializer serializer = new XmlSerializer(this.GetType());

					// Encoding.UTF8 writes a byte order mark before the XML, which the
					// StreamReaders in CreateTcpMessage detect and skip.
					using (StreamWriter writer = new StreamWriter(memoryStream, Encoding.UTF8))
					{
						serializer.Serialize(writer, this);
						memoryStream.Position = 0;

						return memoryStream.ToArray();
					}
				}
			} catch (Exception)
			{
				// Callers must check for null; WcTcpClient drops such messages.
				return null;
			}
		}
	}

}
