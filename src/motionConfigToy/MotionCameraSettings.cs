/*
 * Holds one camera's motion-detection options as fields with starting values and mirrors changes
 * to a server through a MotionHttp instance. Each property setter writes its field first and then
 * calls the matching setOption overload, which turns the value into text and hands it to
 * http.changeSettings only while UpdateMotion is true; getters just return the field and make no
 * request. LoadSettings goes the other way, asking the server for each option through getOption
 * and writing the answers straight into the fields, so nothing is echoed back. SendAllSettings
 * pushes a fixed subset of the current fields in one pass, again only while UpdateMotion is true.
 */
using System;

namespace motionConfigToy
{
   [Serializable()]
   public class MotionCameraSettings
    {
      /// <summary>
      /// Kept as text because it takes one of four words. The OutputNormal setter only ever stores
      /// "on", "off", "first" or "best", but LoadSettings writes whatever text the server returns,
      /// including "".
      /// </summary>
      private string output_normal = "on";
      /// <summary>
      /// Each bool below is sent as "on" or "off" and becomes true on reload only when the server's
      /// text is exactly "on".
      /// </summary>
      private bool output_all = false;
      private bool output_motion = false;
      private bool daemon = false;
      private bool setup_mode = false;
      private bool auto_brightness = false;
      private bool switchfilter = false;
      /// <summary>
      /// threshold_tune, noise_tune, locate, text_changes and control_html_output start as true.
      /// They are the bools that turn false after a LoadSettings call that cannot reach the server,
      /// because the bool getOption ignores the current value.
      /// </summary>
      private bool threshold_tune = true;
      private bool noise_tune = true;
      private bool night_compensate = false;
      private bool ppm = false;
      private bool locate = true;
      private bool webcam_motion = false;
      private bool text_changes = true;
      private bool webcam_localhost = false;
      private bool control_localhost = false;
      private bool control_html_output = true;
      private bool quiet = false;
      private bool sql_log_image = false;
      private bool sql_log_snapshot = false;
      private bool sql_log_mpeg = false;
      private bool sql_log_timelapse = false;

      /// <summary>
      /// Each int below travels as its decimal text. These starting values are what a fresh
      /// instance reports for any number the server never supplies, since a failed int read keeps
      /// the field.
      /// </summary>
      private int input = 8;
      private int norm = 1;
      private int frequency = 0;
      private int rotate = 0;
      private int width = 320;
      private int height = 240;
      private int framerate = 10;
      private int brightness = 127;
      private int contrast = 127;
      private int saturation = 127;
      private int hue = 127;
      private int roundrobin_frames = 2;
      private int roundrobin_skip = 1;
      private int threshold = 200;
      private int noise_level = 15;
      private int smart_mask_speed = 0;
      private int lightswitch = 50;
      private int minimum_motion_frames = 1;
      private int pre_capture = 0 ;
      private int post_capture = 0;
      private int gap = 60;
      private int minimum_gap = 0;
      private int max_mpeg_time = 3600;
      private int low_cpu = 50;
      private int quality = 75;
      private int snapshot_interval = 0;
      private int webcam_port = 8181;
      private int webcam_quality = 75;
      private int webcam_maxrate = 5;
      private int webcam_limit = 0;
      private int control_port = 8081;
      private int track_type = 0;
      private int track_motorx = 0;
      private int track_maxx = 0;
      private int track_iomojo_id = 0;
      private int track_speed = 255;
      private int track_stepsize = 40;
      /// <summary>
      /// thread is the one option that LoadSettings never reads and SendAllSettings never sends.
      /// Only the Thread setter ever reaches the server with it.
      /// </summary>
      private int thread = 0;

      /// <summary>
      /// Strings are sent URL encoded and come back as the text that extractSetting cuts from the
      /// reply, between the option name and the next '&lt;'.
      /// </summary>
      private string track_port = "";
      private string videodevice = "";
      private string netcam_url = "";
      private string netcam_userpass = "";
      private string despeckle = "EedDl";
      private string mask_file = "";
      /// <summary>
      /// The literal holds a backslash followed by 'n', two characters, not a line break. With URL
      /// encoding the backslash leaves as %5C and each '%' as %25, so "%Y" is sent as "%25Y" and
      /// decoded back to "%Y" by the server.
      /// </summary>
      private string text_right = "%Y-%m-%d\\n%T-%q";
      private string text_left = "Cam";
      private string target_dir = "";
      private string snapshot_filename = "%v-%Y%m%d%H%M%S-snapshotcam";
      private string jpeg_filename = "%v-%Y%m%d%H%M%S-%qcam";
      private string control_authentication = "";
      private string on_event_start = "";
      private string on_event_end = "";
      private string on_picture_save = "";
      private string on_motion_detected = "";
      private string mysql_db = "motion";
      private string mysql_host = "localhost";
      private string mysql_user = "cam";
      private string mysql_password = "webcam";
      private string video_pipe = "";
      private string motion_video_pipe = "";

      /// <summary>
      /// Gate checked by every setOption overload. While it is false, setters change only the local
      /// field and SendAllSettings sends nothing at all.
      /// </summary>
      private bool UpdateMotion=true;


     /// <summary>
     /// Binary serialization stores the option fields and UpdateMotion but skips this reference,
     /// and no constructor runs on deserialization, so a restored instance has http null until the
     /// caller assigns it. Until then, a setter or SendAllSettings with updates on throws
     /// NullReferenceException, while LoadSettings swallows those errors and leaves bools false,
     /// strings "" and ints unchanged.
     /// </summary>
     [NonSerialized()] public MotionHttp http;
     
      /// <summary>
      /// No request is made here, so every field keeps its starting value until LoadSettings runs
      /// or a setter is used.
      /// </summary>
      public MotionCameraSettings(MotionHttp mhttp)
      {
        http = mhttp;
      }

      /// <summary>
      /// Toggling this sends nothing by itself. A value changed while it was false stays local
      /// until its setter runs again with updates on, or until SendAllSettings covers it.
      /// </summary>
      public bool UpdateMotionOnValueChange
      {
        get { return UpdateMotion; }
        set { UpdateMotion = value; }
      }

      /// <summary>
      /// Matching ignores case, so "BEST" is stored and sent as "best". Any other word, or null,
      /// falls to default and throws a plain Exception before the field or the server changes, so
      /// the previous value stays.
      /// </summary>
      public string OutputNormal
      {
         set
         {
            switch (value == null ? null : value.ToLower())
            {
               case "on":
                  output_normal = "on";
                  setOption(output_normal, "output_normal");
                  break;
               case "off":
                  output_normal = "off";
                  setOption(output_normal, "output_normal");
                  break;
               case "first":
                  output_normal = "first";
                  setOption(output_normal, "output_normal");
                  break;
               case "best":
                  output_normal = "best";
                  setOption(output_normal, "output_normal");
                  break;
               default:
                  throw new Exception("Invalid value for OutputNormal " + value);
            } 
         }
         // ToLower also covers text written by LoadSettings, which bypasses the setter. A reply of
         // "Best" is reported here as "best", while the field itself, and what SendAllSettings
         // sends, stays "Best".
         get
         {
            return output_normal.ToLower();
         }
      }

      public bool OutputAll
      {
         set 
         {
            // The field is written before the request, and the bool result of changeSettings is
            // not checked. The getter therefore reports the new value even when the server rejects
            // it or cannot be reached, and every setter below follows the same order.
            output_all = value;
            setOption(output_all, "output_all");
         }
         get { return output_all; }
      }

      public bool OutputMotion
      {
         set 
         { 
            output_motion = value;
            setOption(output_motion, "output_motion");
         }
         get { return output_motion; }
      }

      /// <summary>
      /// Daemon, SetupMode, SwitchFilter, ControlLocalhost and ControlHtmlOutput are the bools left
      /// out of SendAllSettings. A change made to them with updates off reaches the server only if
      /// the setter runs again with updates on.
      /// </summary>
      public bool Daemon
      {
         set
         {
            daemon = value;
            setOption(daemon, "daemon");
         }
         get { return daemon; }
      }

      public bool SetupMode
      {
         set
         {
            setup_mode = value;
            setOption(setup_mode, "setup_mode");
         }
         get { return setup_mode; }
      }

      public bool AutoBrightness
      {
         set
         {
            auto_brightness = value;
            setOption(auto_brightness, "auto_brightness");
         }
         get { return auto_brightness; }
      }

      public bool SwitchFilter
      {
         set
         {
            switchfilter = value;
            setOption(switchfilter, "switchfilter");
         }
         get { return switchfilter; }
      }

      public bool ThresholdTune
      {
         set
         {
            threshold_tune = value;
            setOption(threshold_tune, "threshold_tune");
         }
         get { return threshold_tune; }
      }

      public bool NoiseTune
      {
         set
         {
            noise_tune = value;
            setOption(noise_tune, "noise_tune");
         }
         get { return noise_tune; }
      }

      public bool NightCompensate
      {
         set
         {
            night_compensate = value;
            setOption(night_compensate, "night_compensate");
         }
         get { return night_compensate; }
      }

      public bool PPM
      {
         set
         {
            ppm = value;
            setOption(ppm, "ppm");
         }
         get { return ppm; }
      }

      /// <summary>
      /// A true default here is lost on a failed reload. LoadSettings yields false for locate
      /// whenever the reply lacks it or the request fails.
      /// </summary>
      public bool Locate
      {
         set
         {
            locate = value;
            setOption(locate, "locate");
         }
         get { return locate; }
      }

      public bool WebcamMotion
      {
         set
         {
            webcam_motion = value;
            setOption(webcam_motion, "webcam_motion");
         }
         get { return webcam_motion; }
      }

      public bool TextChanges
      {
         set
         {
            text_changes = value;
            setOption(text_changes, "text_changes");
         }
         get { return text_changes; }
      }

      public bool WebcamLocalhost
      {
         set
         {
            webcam_localhost = value;
            setOption(webcam_localhost, "webcam_localhost");
         }
         get { return webcam_localhost; }
      }

      public bool ControlLocalhost
      {
         set
         {
            control_localhost = value;
            setOption(control_localhost, "control_localhost");
         }
         get { return control_localhost; }
      }

      public bool ControlHtmlOutput
      {
         set
         {
            control_html_output = value;
            setOption(control_html_output, "control_html_output");
         }
         get { return control_html_output; }
      }

      public bool Quiet
      {
         set
         {
            quiet = value;
            setOption(quiet, "quiet");
         }
         get { return quiet; }
      }

      public bool SqlLogImage
      {
         set
         {
            sql_log_image = value;
            setOption(sql_log_image, "sql_log_image");
         }
         get { return sql_log_image; }
      }

      public bool SqlLogSnapshot
      {
         set
         {
            sql_log_snapshot = value;
            setOption(sql_log_snapshot, "sql_log_snapshot");
         }
         get { return sql_log_snapshot; }
      }

      public bool SqlLogMpeg
      {
         set
         {
            sql_log_mpeg = value;
            setOption(sql_log_mpeg, "sql_log_mpeg");
         }
         get { return sql_log_mpeg; }
      }

      public bool SqlLogTimelapse
      {
         set
         {
            sql_log_timelapse = value;
            setOption(sql_log_timelapse, "sql_log_timelapse");
         }
         get { return sql_log_timelapse; }
      }

      public int Input
      {
         set
         {
            input = value ;
            setOption(input, "input");
         }
         get { return input; }
      }

      public int Norm
      {
         set
         {
            norm = value;
            setOption(norm, "norm");
         }
         get { return norm; }
      }

      public int Frequency
      {
         set
         {
            frequency = value;
            setOption(frequency, "frequency");
         }
         get { return frequency; }
      }

      public int Rotate
      {
         set
         {
            rotate = value;
            setOption(rotate, "rotate");
         }
         get { return rotate; }
      }

      /// <summary>
      /// No range check is made on any int setter. Zero and negative numbers are stored and sent as
      /// they are, and the server's reply decides whether they take effect.
      /// </summary>
      public int Width
      {
         set
         {
            width = value;
            setOption(width, "width");
         }
         get { return width; }
      }

      public int Height
      {
         set
         {
            height = value;
            setOption(height, "height");
         }
         get { return height; }
      }

      public int Framerate
      {
         set
         {
            framerate = value;
            setOption(framerate, "framerate");
         }
         get { return framerate; }
      }

      public int Brightness
      {
         set
         {
            brightness = value;
            setOption(brightness, "brightness");
         }
         get { return brightness; }
      }

      public int Contrast
      {
         set
         {
            contrast = value;
            setOption(contrast, "contrast");
         }
         get { return contrast; }
      }

      public int Saturation
      {
         set
         {
            saturation = value;
            setOption(saturation, "saturation");
         }
         get { return saturation; }
      }

      public int Hue
      {
         set
         {
            hue = value;
            setOption(hue, "hue");
         }
         get { return hue; }
      }

      public int RoundrobinFrames
      {
         set
         {
            roundrobin_frames = value;
            setOption(roundrobin_frames, "roundrobin_frames");
         }
         get { return roundrobin_frames; }
      }

      public int RoundrobinSkip
      {
         set
         {
            roundrobin_skip = value;
            setOption(roundrobin_skip, "roundrobin_skip");
         }
         get { return roundrobin_skip; }
      }

      public int Threshold
      {
         set
         {
            threshold = value;
            setOption(threshold, "threshold");
         }
         get { return threshold; }
      }

      public int NoiseLevel
      {
         set
         {
            noise_level = value;
            setOption(noise_level, "noise_level");
         }
         get { return noise_level; }
      }

      public int SmartMaskSpeed
      {
         set
         {
            smart_mask_speed = value;
            setOption(smart_mask_speed, "smart_mask_speed");
         }
         get { return smart_mask_speed; }
      }

      public int Lightswitch
      {
         set
         {
            lightswitch = value;
            setOption(lightswitch, "lightswitch");
         }
         get { return lightswitch; }
      }

      public int MinimumMotionFrames
      {
         set
         {
            minimum_motion_frames = value;
            setOption(minimum_motion_frames, "minimum_motion_frames");
         }
         get { return minimum_motion_frames; }
      }

      public int PreCapture
      {
         set
         {
            pre_capture = value;
            setOption(pre_capture, "pre_capture");
         }
         get { return pre_capture; }
      }

      public int PostCapture
      {
         set
         {
            post_capture = value;
            setOption(post_capture, "post_capture");
         }
         get { return post_capture; }
      }

      public int Gap
      {
         set
         {
            gap = value;
            setOption(gap, "gap");
         }
         get { return gap; }
      }

      public int MinimumGap
      {
         set
         {
            minimum_gap = value;
            setOption(minimum_gap, "minimum_gap");
         }
         get { return minimum_gap; }
      }

      public int MaxMpegTime
      {
         set
         {
            max_mpeg_time = value;
            setOption(max_mpeg_time, "max_mpeg_time");
         }
         get { return max_mpeg_time; }
      }

      public int LowCpu
      {
         set
         {
            low_cpu = value;
            setOption(low_cpu, "low_cpu");
         }
         get { return low_cpu; }
      }

      public int Quality
      {
         set
         {
            quality = value;
            setOption(quality, "quality");
         }
         get { return quality; }
      }

      public int SnapshotInterval
      {
         set
         {
            snapshot_interval = value;
            setOption(snapshot_interval, "snapshot_interval");
         }
         get { return snapshot_interval; }
      }

      /// <summary>
      /// WebcamPort is the one int between rotate and webcam_limit that SendAllSettings skips.
      /// ControlPort and the tracking numbers are skipped too.
      /// </summary>
      public int WebcamPort
      {
         set
         {
            webcam_port = value;
            setOption(webcam_port, "webcam_port");
         }
         get { return webcam_port; }
      }

      public int WebcamQuality
      {
         set
         {
            webcam_quality = value;
            setOption(webcam_quality, "webcam_quality");
         }
         get { return webcam_quality; }
      }

      public int WebcamMaxrate
      {
         set
         {
            webcam_maxrate = value;
            setOption(webcam_maxrate, "webcam_maxrate");
         }
         get { return webcam_maxrate; }
      }

      public int WebcamLimit
      {
         set
         {
            webcam_limit = value;
            setOption(webcam_limit, "webcam_limit");
         }
         get { return webcam_limit; }
      }


      public int ControlPort
      {
         set
         {
            control_port = value;
            setOption(control_port, "control_port");
         }
         get { return control_port; }
      }

      /// <summary>
      /// None of the track_* options are part of SendAllSettings. They reach the server only
      /// through their own setters.
      /// </summary>
      public int TrackType
      {
         set
         {
            track_type = value;
            setOption(track_type, "track_type");
         }
         get { return track_type; }
      }

      /// <summary>
      /// The only tracking option kept as text. It uses the string overloads, so a failed reload
      /// sets it to "" instead of keeping the old value as the numeric tracking options do.
      /// </summary>
      public string TrackPort
      {
         set
         {
            track_port = value;
            setOption(track_port, "track_port");
         }
         get { return track_port; }
      }

      public int TrackMotorx
      {
         set
         {
            track_motorx = value;
            setOption(track_motorx, "track_motorx");
         }
         get { return track_motorx; }
      }

      public int TrackMaxx
      {
         set
         {
            track_maxx = value;
            setOption(track_maxx, "track_maxx");
         }
         get { return track_maxx; }
      }

      public int TrackIomojoId
      {
         set
         {
            track_iomojo_id = value;
            setOption(track_iomojo_id, "track_iomojo_id");
         }
         get { return track_iomojo_id; }
      }

      public int TrackSpeed
      {
         set
         {
            track_speed = value;
            setOption(track_speed, "track_speed");
         }
         get { return track_speed; }
      }

      public int TrackStepsize
      {
         set
         {
            track_stepsize = value;
            setOption(track_stepsize, "track_stepsize");
         }
         get { return track_stepsize; }
      }

      public int Thread
      {
         set
         {
            thread = value;
            setOption(thread, "thread");
         }
         get { return thread; }
      }


      public string VideoDevice
      {
         set
         {
            videodevice = value;
            setOption(videodevice, "videodevice");
         }
         get { return videodevice; }
      }

      public string NetcamUrl
      {
         set
         {
            netcam_url = value;
            setOption(netcam_url, "netcam_url");
         }
         get { return netcam_url; }
      }

      public string NetcamUserpass
      {
         set
         {
            netcam_userpass = value;
            setOption(netcam_userpass, "netcam_userpass");
         }
         get { return netcam_userpass; }
      }

      /// <summary>
      /// One of only two string options that SendAllSettings pushes; the other is output_normal.
      /// </summary>
      public string Despeckle
      {
         set
         {
            despeckle = value;
            setOption(despeckle, "despeckle");
         }
         get { return despeckle; }
      }

      public string MaskFile
      {
         set
         {
            mask_file = value;
            setOption(mask_file, "mask_file");
         }
         get { return mask_file; }
      }

      public string TextRight
      {
         set
         {
            text_right = value;
            setOption(text_right, "text_right");
         }
         get { return text_right; }
      }

      public string TextLeft
      {
         set
         {
            text_left= value;
            setOption(text_left, "text_left");
         }
         get { return text_left; }
      }

      public string TargetDir
      {
         set
         {
            target_dir = value;
            setOption(target_dir, "target_dir");
         }
         get { return target_dir; }
      }

      public string SnapshotFilename
      {
         set
         {
            snapshot_filename = value;
            setOption(snapshot_filename, "snapshot_filename");
         }
         get { return snapshot_filename; }
      }

      public string JpegFilename
      {
         set
         {
            jpeg_filename = value;
            setOption(jpeg_filename, "jpeg_filename");
         }
         get { return jpeg_filename; }
      }

      public string ControlAuthentication
      {
         set
         {
            control_authentication = value;
            setOption(control_authentication, "control_authentication");
         }
         get { return control_authentication; }
      }

      public string OnEventStart
      {
         set
         {
            on_event_start = value;
            setOption(on_event_start, "on_event_start");
         }
         get { return on_event_start; }
      }

      public string OnEventEnd
      {
         set
         {
            on_event_end = value;
            setOption(on_event_end, "on_event_end");
         }
         get { return on_event_end; }
      }

      public string OnPictureSave
      {
         set
         {
            on_picture_save = value;
            setOption(on_picture_save, "on_picture_save");
         }
         get { return on_picture_save; }
      }

      public string OnMotionDetected
      {
         set
         {
            on_motion_detected = value;
            setOption(on_motion_detected, "on_motion_detected");
         }
         get { return on_motion_detected; }
      }

      public string MysqlDb
      {
         set
         {
            mysql_db = value;
            setOption(mysql_db, "mysql_db");
         }
         get { return mysql_db; }
      }

      public string MysqlHost
      {
         set
         {
            mysql_host = value;
            setOption(mysql_host, "mysql_host");
         }
         get { return mysql_host; }
      }

      public string MysqlUser
      {
         set
         {
            mysql_user = value;
            setOption(mysql_user, "mysql_user");
         }
         get { return mysql_user; }
      }

      public string MysqlPassword
      {
         set
         {
            mysql_password = value;
            setOption(mysql_password, "mysql_password");
         }
         get { return mysql_password; }
      }

      public string VideoPipe
      {
         set
         {
            video_pipe = value;
            setOption(video_pipe, "video_pipe");
         }
         get { return video_pipe; }
      }

      public string MotionVideoPipe
      {
         set
         {
            motion_video_pipe= value;
            setOption(motion_video_pipe, "motion_video_pipe");
         }
         get { return motion_video_pipe; }
      }

      public void LoadSettingsFromFile()
      {
      }

      public void SaveSettingsToFile()
      {
      }
 
      public void SaveSettings()
      {
      }

      /// <summary>
      /// Makes one blocking request per option, in field order, and every option except thread is
      /// read. Fields are assigned directly rather than through the setters, so no value is sent
      /// back even while UpdateMotion is true.
      /// </summary>
      public void LoadSettings()
      {
         // A missing option or a failed request leaves false or "" here, and keeps the previous
         // value of a number.
         output_normal = getOption(output_normal, "output_normal");
         // When the server is down, each of these lines fails separately and can wait up to the
         // MotionHttp timeout, so the whole load can take that delay many times over.
         output_all = getOption(output_all, "output_all");
         output_motion = getOption(output_motion, "output_motion");
         daemon = getOption(daemon, "daemon");
         setup_mode = getOption(setup_mode, "setup_mode");
         auto_brightness = getOption(auto_brightness, "auto_brightness");
         switchfilter = getOption(switchfilter, "switchfilter");
         threshold_tune = getOption(threshold_tune, "threshold_tune");
         noise_tune = getOption(noise_tune, "noise_tune");
         night_compensate = getOption(night_compensate, "night_compensate");
         ppm = getOption(ppm, "ppm");
         locate = getOption(locate, "locate");
         webcam_motion = getOption(webcam_motion, "webcam_motion");
         text_changes = getOption(text_changes, "text_changes");
         webcam_localhost = getOption(webcam_localhost, "webcam_localhost");
         control_localhost = getOption(control_localhost, "control_localhost");
         control_html_output = getOption(control_html_output, "control_html_output");
         quiet = getOption(quiet, "quiet");
         sql_log_image = getOption(sql_log_image, "sql_log_image");
         sql_log_snapshot = getOption(sql_log_snapshot, "sql_log_snapshot");
         sql_log_mpeg = getOption(sql_log_mpeg, "sql_log_mpeg");
         sql_log_timelapse = getOption(sql_log_timelapse, "sql_log_timelapse");
         // A non-numeric or empty reply makes Convert.ToInt32 throw inside getOption, which keeps
         // the field as it was. For example, if "width" cannot be read, width stays 320.
         input = getOption(input, "input");
         norm = getOption(norm, "norm");
         frequency = getOption(frequency, "frequency");
         rotate = getOption(rotate, "rotate");
         width = getOption(width, "width");
         height = getOption(height, "height");
         framerate = getOption(framerate, "framerate");
         brightness = getOption(brightness, "brightness");
         contrast = getOption(contrast, "contrast");
         saturation = getOption(saturation, "saturation");
         hue = getOption(hue, "hue");
         roundrobin_frames = getOption(roundrobin_frames, "roundrobin_frames");
         roundrobin_skip = getOption(roundrobin_skip, "roundrobin_skip");
         threshold = getOption(threshold, "threshold");
         noise_level = getOption(noise_level, "noise_level");
         smart_mask_speed = getOption(smart_mask_speed, "smart_mask_speed");
         lightswitch = getOption(lightswitch, "lightswitch");
         minimum_motion_frames = getOption(minimum_motion_frames, "minimum_motion_frames");
         pre_capture = getOption(pre_capture, "pre_capture");
         post_capture = getOption(post_capture, "post_capture");
         gap = getOption(gap, "gap");
         minimum_gap = getOption(minimum_gap, "minimum_gap");
         max_mpeg_time = getOption(max_mpeg_time, "max_mpeg_time");
         low_cpu = getOption(low_cpu, "low_cpu");
         quality = getOption(quality, "quality");
         snapshot_interval = getOption(snapshot_interval, "snapshot_interval");
         webcam_port = getOption(webcam_port, "webcam_port");
         webcam_quality = getOption(webcam_quality, "webcam_quality");
         webcam_maxrate = getOption(webcam_maxrate, "webcam_maxrate");
         webcam_limit = getOption(webcam_limit, "webcam_limit");
         control_port = getOption(control_port, "control_port");
         track_type = getOption(track_type, "track_type");
         // track_port goes through the string overload although it sits among the numeric tracking
         // options.
         track_port = getOption(track_port, "track_port");
         track_motorx = getOption(track_motorx, "track_motorx");
         track_maxx = getOption(track_maxx, "track_maxx");
         track_iomojo_id = getOption(track_iomojo_id, "track_iomojo_id");
         track_speed = getOption(track_speed, "track_speed");
         track_stepsize = getOption(track_stepsize, "track_stepsize");
         videodevice = getOption(videodevice, "videodevice");
         netcam_url = getOption(netcam_url, "netcam_url");
         netcam_userpass = getOption(netcam_userpass, "netcam_userpass");
         despeckle = getOption(despeckle, "despeckle");
         mask_file = getOption(mask_file, "mask_file");
         text_right = getOption(text_right, "text_right");
         text_left = getOption(text_left, "text_left");
         target_dir = getOption(target_dir, "target_dir");
         snapshot_filename = getOption(snapshot_filename, "snapshot_filename");
         jpeg_filename = getOption(jpeg_filename, "jpeg_filename");
         control_authentication = getOption(control_authentication, "control_authentication");
         on_event_start = getOption(on_event_start, "on_event_start");
         on_event_end = getOption(on_event_end, "on_event_end");
         on_picture_save = getOption(on_picture_save, "on_picture_save");
         on_motion_detected = getOption(on_motion_detected, "on_motion_detected");
         mysql_db = getOption(mysql_db, "mysql_db");
         mysql_host = getOption(mysql_host, "mysql_host");
         mysql_user = getOption(mysql_user, "mysql_user");;
         mysql_password = getOption(mysql_password, "mysql_password");
         video_pipe = getOption(video_pipe, "video_pipe");
         motion_video_pipe = getOption(motion_video_pipe, "motion_video_pipe");
      }

      /// <summary>
      /// Pushes output_normal; every bool except daemon, setup_mode, switchfilter,
      /// control_localhost and control_html_output; every int from rotate to webcam_limit except
      /// webcam_port; and despeckle. Input, norm, frequency, control_port, the tracking options,
      /// thread and the other strings are not sent. Each line is its own request, and a failed one
      /// does not stop the rest, because getHttpData swallows request errors.
      /// </summary>
      public void SendAllSettings()
      {
          // output_normal is sent as stored, without the OutputNormal check, so text written by
          // LoadSettings goes back unchanged.
          setOption(output_normal,"output_normal");
          setOption(output_all,"output_all");
          setOption(output_motion,"output_motion");
          setOption(auto_brightness,"auto_brightness");
          setOption(threshold_tune,"threshold_tune");
          setOption(noise_tune,"noise_tune");
          setOption(night_compensate,"night_compensate");
          setOption(ppm , "ppm");
          setOption(locate,"locate");
          setOption(webcam_motion,"webcam_motion");
          setOption(text_changes,"text_changes");
          setOption(quiet,"quiet");
          setOption(sql_log_image,"sql_log_image");
          setOption(sql_log_snapshot,"sql_log_snapshot");
          setOption(sql_log_mpeg,"sql_log_mpeg");
          setOption(sql_log_timelapse,"sql_log_timelapse");
          setOption(rotate , "rotate");
          setOption(width , "width");
          setOption(height , "height");
          setOption(framerate , "framerate");
          setOption(brightness , "brightness");
          setOption(contrast , "contrast");
          setOption(saturation , "saturation");
          setOption(hue , "hue");
          setOption(roundrobin_frames , "roundrobin_frames");
          setOption(roundrobin_skip , "roundrobin_skip");
          setOption(threshold , "threshold");
          setOption(noise_level , "noise_level");
          setOption(smart_mask_speed , "smart_mask_speed");
          setOption(lightswitch , "lightswitch");
          setOption(minimum_motion_frames , "minimum_motion_frames");
          setOption(pre_capture , "pre_capture");
          setOption(post_capture , "post_capture");
          setOption(gap , "gap");
          setOption(minimum_gap , "minimum_gap");
          setOption(max_mpeg_time , "max_mpeg_time");
          setOption(low_cpu , "low_cpu");
          setOption(quality , "quality");
          setOption(snapshot_interval , "snapshot_interval");
          setOption(webcam_localhost , "webcam_localhost");
          setOption(webcam_quality , "webcam_quality");
          setOption(webcam_maxrate , "webcam_maxrate");
          setOption(webcam_limit , "webcam_limit");
          setOption(despeckle , "despeckle");
      }

      /// <summary>
      /// true maps to "on" and false to "off", the same word isOn accepts, so a bool survives a
      /// send and reload when the server reports what it was sent.
      /// </summary>
      private void setOption(bool theValue, string theSetting)
      {
          if (UpdateMotion)
          {
              if (theValue)
              {
                  http.changeSettings("on", theSetting);
              }
              else
              {
                  http.changeSettings("off", theSetting);
              }
          }
      }

      private void setOption(int theValue, string theSetting)
      {
          if (UpdateMotion)
          {
          // Int32.ToString and the Convert.ToInt32 in the reading overload both use the current
          // culture, so 320 is sent as "320" and "320" parses back to 320.
          http.changeSettings(theValue.ToString(), theSetting);
          }
      }
    
      /// <summary>
      /// Passed through unchanged. changeSettings URL encodes the text, so spaces, '&amp;', '%' or
      /// '#' in the value reach the server as typed.
      /// </summary>
      private void setOption(string theValue, string theSetting)
      {
          if (UpdateMotion)
          {
              // A null value is passed on unchanged. Uri.EscapeDataString in changeSettings then
              // throws ArgumentNullException outside getHttpData's try, so it escapes the string
              // setter after the field already holds null.
              http.changeSettings(theValue, theSetting);
          }
      }

      /// <summary>
      /// Any exception while reading or parsing is swallowed, and the result falls back to false or
      /// "" in the bool and string overloads, and to theValue, the field's current value, in the
      /// int overload.
      /// </summary>
      private bool getOption(bool theValue,string theSetting)
      {
          // theValue is not used. A failure, a missing option, or any reply other than exactly
          // "on" gives false, so a field that was true, such as locate, becomes false when the
          // server cannot be reached.
          bool returnValue = false;
          try
          {
              returnValue = isOn(http.getSetting(theSetting));
          }
          catch (Exception)
          {
              //ignore error 
          }

          return returnValue;
      }

      private int getOption(int theValue, string theSetting)
      {
          // A reply such as "4000000000" makes Convert.ToInt32 throw OverflowException, and it is
          // kept out the same way as text that is not a number.
          int returnValue = theValue;
          try
          {
              // getSetting returns "" when the option is absent or the request fails.
              // Convert.ToInt32("") throws FormatException, and the catch below keeps theValue.
              returnValue = Convert.ToInt32(http.getSetting(theSetting));
          }
          catch (Exception)
          {
              //ignore error 
          }

          return returnValue;
      }

      private string getOption(string theValue, string theSetting)
      {
          // theValue is not used, so a reply that lacks the option blanks the field. For example,
          // text_left goes from "Cam" to "".
          string returnValue = "";
          try
          {
              returnValue = http.getSetting(theSetting);
          }
          catch (Exception)
          {
              //ignore error 
          }

          return returnValue;
      }



      /// <summary>
      /// Exact, case-sensitive comparison with no trimming. "on" gives true, while "On", " on" or
      /// "1" give false, and so does null.
      /// </summary>
      private bool isOn(string theValue)
      {
          if (theValue == "on")
              return true;

          return false;
      }
    }
}
