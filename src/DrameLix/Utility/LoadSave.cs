/*
 * Serializes an object to an XML file with an XmlSerializer built for the given type, and reads it
 * back the same way. Any failure in either direction is thrown again as a plain Exception with a
 * fixed message, so neither method ever reports failure through false or null.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DrameLix.Utility
{
	public class LoadSave
	{
		public static bool SalvaClasse(string NomeFile,object Classe,Type ClasseTipo)
		{
			try
			{			
				XmlSerializer serVuoto = new XmlSerializer(ClasseTipo);
				// The false append flag overwrites any existing file at that path.
				using (TextWriter classeTxt = new StreamWriter(NomeFile,false))
				{
					serVuoto.Serialize(classeTxt,Classe);			
					classeTxt.Flush();
				}
			}
			catch
			{
				throw new Exception("Errore nel salvataggio seriale");
			}
			return true;
		}

		public static object CaricaClasse(string NomeFile,Type ClasseTipo)
		{			
			object oclasse = null;
			try
			{	
				XmlSerializer serVuoto = new XmlSerializer(ClasseTipo);
				using (TextReader classeTxt = new StreamReader(NomeFile))
				{
					oclasse = serVuoto.Deserialize(classeTxt);
				}
			}
			catch
			{
				throw new Exception("Errore nel caricamento seriale");
			}
			return oclasse;
		}
	}
}
