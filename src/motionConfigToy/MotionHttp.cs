using System;
using System.Windows.Forms;

using System.Net;
using System.IO;
using System.Text;


namespace motionConfigToy
{
    public class MotionHttp
    {

        public string host = "";
        public int port = 0;
        public string camera = "";

        /// <summary>
        /// Milliseconds, as WebRequest.Timeout expects, and used by every request; GetDeviceCount
        /// changes it for the length of one call.
        /// </summary>
        private int timeOut;
        private string username = "";
        private string password = "";

        /// <summary>
        /// Invoked synchronously on the calling thread: Send gets the URL, Respond gets the joined
        /// body, and Error gets the exception message.
        /// </summary>
        public event HttpHandler OnRequestSend;
        public event HttpHandler OnRequestRespond;
        public event HttpHandler OnRequestError;

        public delegate void HttpHandler(String info);



        public MotionHttp(string theHost,int thePort,int theTimeout,string theCamera,string theUsername,string thePassword)
        {
            host = theHost;
            port = thePort;
            timeOut = theTimeout;
            camera = theCamera;
            username = theUsername;
            password = thePassword;
        }




        /// <summary>
        /// SaveConfig, TakeSnapShot, RestartCamera and MakeMovie discard the reply, so a failure
        /// shows only through OnRequestError.
        /// </summary>
        public void SaveConfig()
        {
            string theGet = "http://" + host + ":" + port + "/" + camera + "/config/writeyes";

            getHttpData(theGet);
        }



        public void TakeSnapShot()
        {
            string theGet = "http://" + host + ":" + port + "/" + camera + "/action/snapshot";

            getHttpData(theGet);
           
        }

        public void RestartCamera()
        {
            string theGet = "http://" + host + ":" + port + "/" + camera + "/action/restart";

            getHttpData(theGet);
        }

        public void MakeMovie()
        {
            string theGet = "http://" + host + ":" + port + "/" + camera + "/action/makemovie";

            getHttpData(theGet);
        }


        /// <summary>
        /// Counts "Thread 1", "Thread 2" and so on in the root page until the first missing number.
        /// A page with "Thread 1" and "Thread 2" gives 2, and a page without "Thread 1" gives 0.
        /// </summary>
        public int GetDeviceCount()
        {
            int returnValue = 0;
            int counter = 1;
            int savedtimeOut = timeOut;

            string theData = "";
            // The wait is at least 10000 ms for this request, a larger configured timeout is kept,
            // and the saved value is put back after the count.
            timeOut = 10000; //give us a little more time

            if (savedtimeOut > timeOut)
            { //ignore timeout delay if higher than default
                timeOut = savedtimeOut;
            }

            string theGet = "http://" + host + ":" + port + "/";
            theData = getHttpData(theGet);

            string theToken = "Thread ";


            while (theData.IndexOf(theToken + counter) > -1)
            {
                returnValue += 1;
                counter += 1;
            }

            timeOut = savedtimeOut;
            return returnValue;
        }



        /// <summary>
        /// Returns true only when the reply contains "Done". A failed request yields "" and
        /// therefore false.
        /// </summary>
        public bool changeSettings(string theValue, string theSetting)
        {
            // The value is URL encoded, so '&', '#', '%' and spaces reach the server as typed.
            string theGet = "http://" + host + ":" + port + "/" + camera + "/config/set?" + theSetting + "=" + Uri.EscapeDataString(theValue);
            string theData;
            bool returnValue = false;

            theData = getHttpData(theGet);

            if (theData.IndexOf("Done") != -1)
            {
                returnValue = true;
            }

            return returnValue;
        }


        public string getSetting(string theSetting)
        {
            string theGet = "http://" + host + ":" + port + "/" + camera + "/config/get?query=" + theSetting;
            string theData;

            theData = getHttpData(theGet);

            //parse the return and strip any crap. 

            theData = extractSetting(theData, theSetting);
            return theData;
        }

        public string getHttpData(string url)
        {
            string returnValue = "";
            string oneLine = "";


            try
            {

                if (OnRequestSend != null)
                {
                    OnRequestSend(url);
                }

                WebRequest req = WebRequest.Create(url);

                req.Timeout = timeOut;

                // Credentials are attached only when both are non-empty, and they are sent up
                // front rather than after a challenge. Encoding.ASCII turns any non-ASCII
                // character into '?'.
                if (username.Length > 0 && password.Length > 0)
                {
	                string authInfo = String.Format("{0}:{1}", username, password);

                    Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(authInfo);
	                String authInfoBase64 = Convert.ToBase64String(bytes);
	
                    req.Headers.Add("Authorization", "Basic " + authInfoBase64);
                }

                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    // ReadLine drops line breaks, so a body of "a\nb" comes back as "ab", and
                    // extractSetting works on this joined text.
                    while ((oneLine = sr.ReadLine()) != null)
                    {
                        returnValue += oneLine;
                    }
                }

                 if (OnRequestRespond != null)
                {
                    OnRequestRespond(returnValue);
                }
            }
            catch (Exception x)
            {
                 if (OnRequestError != null)
                {
                    OnRequestError(x.Message);
                }
                //as probably a timeout we need to ignore
            }
            return returnValue;
        }

        /// <summary>
        /// Takes the first occurrence of the name anywhere in the text, skips the name plus three
        /// characters, and returns the text up to the next '&lt;'. For "width = 320&lt;br&gt;" this
        /// gives "320". It returns "" when there is no match or no '&lt;' after it, and when fewer
        /// than three characters follow the name, Substring throws, which getOption catches.
        /// </summary>
        private string extractSetting(string str, string theSetting)
        {
            string returnValue = "";

            int pos = str.IndexOf(theSetting);

            if (pos > -1)
            {
                str = str.Substring(pos + theSetting.Length + 3);
                pos = str.IndexOf("<");

                if (pos > -1)
                {
                    returnValue = str.Substring(0, pos);
                }
            }
            return returnValue;
        }

    }
}
