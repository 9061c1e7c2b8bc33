using System;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace Internet
{
    public enum FileExist{
        OverWrite,
        StopOnFile
    }
    /// <summary>
    /// Every method makes its own request. A failure is caught, its message is stored in Error, and
    /// null or false is returned. Error keeps the last message until another failure replaces it.
    /// </summary>
    public class webFile
    {
        private HttpWebRequest HReq;
        private HttpWebResponse HResp;
        private WebClient Client;
        private string mError;
        

        /// <summary>
        /// Returns the Length of the file specified
        /// </summary>
        /// <param name="URL">The url of the file</param>
        /// <returns>A string of the length of the file</returns>
        public string contentLength(string URL)
        {
            try
            {
                HReq = (HttpWebRequest)WebRequest.Create(URL);
                using (HResp = (HttpWebResponse)HReq.GetResponse())
                return HResp.ContentLength.ToString();
            }
            catch(Exception e)
            {
                mError = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Gets the type of file specified
        /// </summary>
        /// <param name="URL">The url of the file</param>
        /// <returns>String with the type of the file</returns>
        public string contentType(string URL)
        {
            try
            {
                HReq=(HttpWebRequest)WebRequest.Create(URL);
                using(HResp=(HttpWebResponse)HReq.GetResponse())
                return HResp.ContentType.ToString();
            }catch(Exception e)
            {
                mError=e.Message;
                return null;
            }
        }
        /// <summary>
        /// Gets the type of the Content-Encoding
        /// </summary>
        /// <param name="URL">The url of the file</param>
        /// <returns>String with Content-Encoding type</returns>
        public string contentEncoding(string URL)
        {
            try
            {
                HReq=(HttpWebRequest)WebRequest.Create(URL);
                using(HResp=(HttpWebResponse)HReq.GetResponse())
                return HResp.ContentEncoding;

            }catch(Exception e)
            {
                mError=e.Message;
                return null;
            }
        }
        /// <summary>
        /// Gets the date a file has been last modified
        /// </summary>
        /// <param name="URL">The url of the file</param>
        /// <returns>A string with the date last modified</returns>
        public string lastModified(string URL)
        {
            try
            {
                HReq=(HttpWebRequest) WebRequest.Create(URL);
                using(HResp=(HttpWebResponse) HReq.GetResponse())
                // Gives the long date and long time in the current culture, joined by " , ".
                return HResp.LastModified.ToLongDateString()+" , "+HResp.LastModified.ToLongTimeString();
            }
            catch(Exception e)
            {
                mError=e.Message;
                return null;
            }
        }

        
        /// <summary>
        /// Used to ensure a file has been modified since a certain date.
        /// </summary>
        /// <param name="URL">The url of the file</param>
        /// <param name="TIME">DateTime formarted date</param>
        /// <returns>True/False wheter file has been modified since this time.</returns>
        public bool ModifiedSinceCheckTime(string URL, DateTime TIME)
        {
            try
            {
                HReq=(HttpWebRequest)WebRequest.Create(URL);
                HResp=(HttpWebResponse)HReq.GetResponse();
                // Both times are converted to UTC before comparing, so a local TIME and the
                // server's time line up.
                DateTime LASTMOD=HResp.LastModified.ToUniversalTime();
                HResp.Close();
                DateTime NEWTIME=TIME.ToUniversalTime();
                // A strictly later Last-Modified returns true. An equal time returns false.
                if(DateTime.Compare(LASTMOD,NEWTIME)>0)
                    return true;
                else
                    return false;

            }catch(Exception e)
            {
                mError=e.Message;
                // A failed request also returns false, so false alone does not prove the file is
                // unchanged. Read Error to tell the two apart.
                return false;
            }
        }

        /// <summary>
        /// Resued to Download a file, bool overwrite true/false
        /// </summary>
        /// <param name="URL">The http:// or ftp:// URL of the file</param>
        /// <param name="LOCATION">The local file location to save to</param>
        /// <param name="ans">Over write the file if allready exists</param>
        /// <returns></returns>
        public bool DownloadFile(string URL,string LOCATION,FileExist ans)
        {
            try{
                if(ans==FileExist.OverWrite)
                {
                    // OverWrite deletes the old file before the download starts. If the download
                    // then fails, the old file is already gone.
                    if(File.Exists(LOCATION)) File.Delete(LOCATION);
				    Client=new WebClient();
				    Client.DownloadFile(URL,LOCATION);
				    return true;
                }
                else if(ans==FileExist.StopOnFile)
                {
                    // With StopOnFile an existing file is left as it is, and the reason is stored
                    // in Error.
                    if(File.Exists(LOCATION))
                    {
                        mError="The file allready exists, you selected StopOnFile.";
                        return false;
                    }
                    Client=new WebClient();
                    Client.DownloadFile(URL,LOCATION);
                    return true;
                }
                else
                    return false;
                    

            }catch(Exception e){
                mError=e.Message;
                return false;
            }
        }
        /// <summary>
        /// Used to download a file,
        /// with ProgressBar support
        /// </summary>
        /// <param name="URL">The full http,ftp url to the file</param>
        /// <param name="Location">The local file to save the file to</param>
        /// <param name="pProgress">The progress bar</param>
        /// <returns>True/False if the method is successful or not.</returns>
        public bool DownloadFileWithProgress(string URL,string Location,ProgressBar pProgress)
        {
            FileStream fs=null;
            WebResponse wes=null;
            try{
                WebRequest wr;
                Byte[] buffer=new Byte[999];
                wr=WebRequest.Create(URL);
                int n;
                // FileMode.Create replaces any existing file at Location. This method never checks
                // FileExist.
                fs=new FileStream(Location,FileMode.Create,FileAccess.Write); 
                wes=wr.GetResponse();
                pProgress.Minimum=0;
                pProgress.Value=0;
                // The bar is measured in bytes. Convert.ToInt32 throws OverflowException above
                // Int32.MaxValue, which sends the method to the catch and a false return. A
                // response without a length (-1) keeps the bar's Maximum.
                if(wes.ContentLength>=0)
                    pProgress.Maximum=Convert.ToInt32(wes.ContentLength);
                Stream str=wes.GetResponseStream();
                do
                {
                    // Each read asks for at most 256 bytes. A return of 0 means the response
                    // stream has ended, and the loop stops after that pass.
                    n=str.Read(buffer,0,256);
                    // Keeps Value from passing Maximum, because ProgressBar throws when Value is
                    // set outside Minimum..Maximum. With Maximum 1000 and Value 900, a 256-byte
                    // read sets Value to 1000, not 1156.
                    if(pProgress.Value+n<=pProgress.Maximum)
                        pProgress.Value+=n;
                    else
                        pProgress.Value=pProgress.Maximum;
                    // Writes only the n bytes just read. On the last pass n is 0, so nothing is
                    // written.
                    fs.Write(buffer,0,n);
                }while(n!=0);
                // Fills the bar once the stream is done, even if fewer bytes came than
                // ContentLength promised.
                pProgress.Value=pProgress.Maximum;
                str.Close();
                fs.Close();
                return true;
            }catch(Exception e){
                mError=e.Message;
                return false;
            }finally{
                // A failed request or read closes the file and the response as well.
                if(fs!=null) fs.Close();
                if(wes!=null) wes.Close();
            }
        }
        /// <summary>
        /// Holds the message from the most recent failure. It is null until something fails.
        /// </summary>
        public string Error{
            get{
                return mError;
            }
        }
        

    }
}
