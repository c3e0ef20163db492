namespace MelteLio.Entities.Model.Common
{
    public class T_AnswerInfo
    {
      
        public string statusCode { get; set; }
        public string message { get; set; }
        public string navTabId { get; set; }
        public string rel { get; set; }
        public string callbackType { get; set; }
        public string forwardUrl { get; set; }
        public string confirmMsg { get; set; }

    }
}
