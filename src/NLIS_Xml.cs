/*
 * Writes NLIS SOAP request files to disk, with one static method per request kind:
 * producer-to-producer transfer, third-party transfer, a device report query, a beast report query
 * and tag replacement. Each method builds a new XmlDocument from scratch and adds a UTF-8
 * declaration. It then adds a SOAP Envelope whose Header carries the caller's user, password and
 * email plus the local creation date and time. Finally it fills the Body with one operation
 * element and saves to file_name. The methods share no state, so they may be called in any order,
 * and each call overwrites the target file.
 */
using System.Xml;
using System;
using System.Collections.Generic;

namespace NorlaTro
{
    /// <summary>
    /// Stateless; all five methods repeat the same envelope and header steps, so a change to the
    /// header layout has to be made in every one of them.
    /// </summary>
    static class NLIS_Xml
    {
        // gov: P2P (producer to producer)
        public static void NLIS_Xml_Transfer(string user_name, string user_password, string user_email, string file_name, string pic_from, string pic_to, DateTime transfer_datetime, List<string> list_rfid)
        {
            //设置Envelop
            string env_ns = @"http://schemas.xmlsoap.org/soap/envelope/";
            // Schema elements use the prefix 'nlis' in this namespace, and envelope elements use
            // 'SOAP-ENV' in the SOAP 1.1 envelope namespace; on save the writer adds the xmlns
            // declarations each prefix needs.
            string gov_ns = @"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

            // A fresh document per call, so nothing from an earlier file carries over.
            XmlDocument xmlDoc = new XmlDocument();
            //添加<?xml version="1.0" encoding="UTF-8"?>
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The declaration must be the first child; Save(string) then writes the file in the
            // encoding it names, UTF-8.
            xmlDoc.AppendChild(xmldecl);

            //创建标书
            XmlElement Envelope = xmlDoc.CreateElement("SOAP-ENV:Envelope", env_ns);
            // Envelope is the single root; Header and Body are appended to it in that order, which
            // is the order they appear in the file.
            xmlDoc.AppendChild(Envelope);

            #region 创建Header
            XmlElement Header = xmlDoc.CreateElement("SOAP-ENV:Header", env_ns);
            Envelope.AppendChild(Header);

            // originator-grp holds the login values passed in by the caller as plain element text;
            // characters such as '<' or '&' are escaped by XmlDocument on save.
            XmlElement Originator = xmlDoc.CreateElement("nlis:originator-grp", gov_ns);
            Header.AppendChild(Originator);

            XmlElement User = xmlDoc.CreateElement("nlis:user", gov_ns);
            User.InnerText = user_name;
            Originator.AppendChild(User);

            XmlElement Password = xmlDoc.CreateElement("nlis:password", gov_ns);
            Password.InnerText = user_password;
            Originator.AppendChild(Password);

            XmlElement Email = xmlDoc.CreateElement("nlis:email", gov_ns);
            Email.InnerText = user_email;
            Originator.AppendChild(Email);

            XmlElement create_date = xmlDoc.CreateElement("nlis:create-date", gov_ns);
            // Creation date and time come from the local clock when the file is built, not from
            // transfer_datetime: yyyyMMdd gives eight digits and HHmmss six, on a 24-hour clock
            // with no separators.
            create_date.InnerText = DateTime.Now.ToString("yyyyMMdd");
            Header.AppendChild(create_date);

            XmlElement create_time = xmlDoc.CreateElement("nlis:create-time", gov_ns);
            create_time.InnerText = DateTime.Now.ToString("HHmmss");
            Header.AppendChild(create_time);
            #endregion

            #region 创建Body
            XmlElement BodyEnv = xmlDoc.CreateElement("SOAP-ENV:Body", env_ns);
            Envelope.AppendChild(BodyEnv);

            // The body holds one P2PTransfer element whose children are appended in the order the
            // file lists them; the brace blocks only mirror that nesting and add no logic.
            XmlElement P2PTransfer = xmlDoc.CreateElement("nlis:P2PTransfer", gov_ns);
            BodyEnv.AppendChild(P2PTransfer);
            {
                XmlElement transaction_name = xmlDoc.CreateElement("nlis:transaction-name", gov_ns);
                // The transaction name is a fixed label, the same on every call.
                transaction_name.InnerText = "My P2P Transfer";
                P2PTransfer.AppendChild(transaction_name);

                XmlElement transfer_date = xmlDoc.CreateElement("nlis:transfer-date", gov_ns);
                // transfer-date takes only the date part of transfer_datetime; its time part goes
                // into event-time further down.
                transfer_date.InnerText = transfer_datetime.ToString("yyyyMMdd");
                P2PTransfer.AppendChild(transfer_date);

                XmlElement buyer_pic = xmlDoc.CreateElement("nlis:buyer-pic", gov_ns);
                // pic_to goes in buyer-pic, while pic_from is written later as the pic inside
                // nvd-grp.
                buyer_pic.InnerText = pic_to;
                P2PTransfer.AppendChild(buyer_pic);

                XmlElement free_text = xmlDoc.CreateElement("nlis:free-text", gov_ns);
                // list_rfid.Count is read here, before the tag loop, so a null list throws before
                // anything is saved. An empty list gives '0 animals' and an empty tag-list-grp,
                // and three tags give '3 animals'.
                free_text.InnerText = string.Format("{0} animals", list_rfid.Count);
                P2PTransfer.AppendChild(free_text);

                XmlElement NVD_grp = xmlDoc.CreateElement("nlis:nvd-grp", gov_ns);
                P2PTransfer.AppendChild(NVD_grp);
                {
                    XmlElement event_time = xmlDoc.CreateElement("nlis:event-time", gov_ns);
                    // Unlike create-time, event-time has separators, so 14:05:09 is written as
                    // '14:05:09' here but '140509' in the header. In a custom format ':' is the
                    // current culture's time separator.
                    event_time.InnerText = transfer_datetime.ToString("HH:mm:ss");
                    NVD_grp.AppendChild(event_time);

                    XmlElement nvd_serial_no = xmlDoc.CreateElement("nlis:nvd-serial-no", gov_ns);
                    nvd_serial_no.InnerText = "";
                    NVD_grp.AppendChild(nvd_serial_no);

                    XmlElement pic = xmlDoc.CreateElement("nlis:pic", gov_ns);
                    pic.InnerText = pic_from;
                    NVD_grp.AppendChild(pic);

                    XmlElement tag_list_grp = xmlDoc.CreateElement("nlis:tag-list-grp", gov_ns);
                    NVD_grp.AppendChild(tag_list_grp);

                    // One rfid element per list entry, in list order; duplicates and empty entries
                    // are written as they are.
                    foreach (string rfid in list_rfid)
                    {
                        XmlElement item = xmlDoc.CreateElement("nlis:rfid", gov_ns);
                        item.InnerText = rfid;
                        tag_list_grp.AppendChild(item);
                    }
                }
            }
            #endregion
            // Save writes or overwrites file_name and returns nothing; path or permission errors
            // surface as exceptions to the caller.
            xmlDoc.Save(file_name);
        }

        // gov: ThirdPartyTransfer
        public static void NLIS_Xml_Thirdparty(string user_name, string user_password, string user_email, string file_name, string pic_from, string pic_to, DateTime transfer_datetime, List<string> list_rfid, string str_level, string str_firstname, string str_lastname)
        {
            //设置Envelop
            string env_ns = @"http://schemas.xmlsoap.org/soap/envelope/";
            // Builds the same envelope and header as the direct transfer. The body differs only in
            // its root element, its transaction name and four authorisation elements added after
            // the tag list.
            string gov_ns = @"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

            XmlDocument xmlDoc = new XmlDocument();
            //添加<?xml version="1.0" encoding="UTF-8"?>
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            //创建标书
            XmlElement Envelope = xmlDoc.CreateElement("SOAP-ENV:Envelope", env_ns);
            xmlDoc.AppendChild(Envelope);

            #region 创建Header
            XmlElement Header = xmlDoc.CreateElement("SOAP-ENV:Header", env_ns);
            Envelope.AppendChild(Header);

            XmlElement Originator = xmlDoc.CreateElement("nlis:originator-grp", gov_ns);
            Header.AppendChild(Originator);

            XmlElement User = xmlDoc.CreateElement("nlis:user", gov_ns);
            User.InnerText = user_name;
            Originator.AppendChild(User);

            XmlElement Password = xmlDoc.CreateElement("nlis:password", gov_ns);
            Password.InnerText = user_password;
            Originator.AppendChild(Password);

            XmlElement Email = xmlDoc.CreateElement("nlis:email", gov_ns);
            Email.InnerText = user_email;
            Originator.AppendChild(Email);

            XmlElement create_date = xmlDoc.CreateElement("nlis:create-date", gov_ns);
            create_date.InnerText = DateTime.Now.ToString("yyyyMMdd");
            Header.AppendChild(create_date);

            XmlElement create_time = xmlDoc.CreateElement("nlis:create-time", gov_ns);
            create_time.InnerText = DateTime.Now.ToString("HHmmss");
            Header.AppendChild(create_time);
            #endregion

            #region 创建Body
            XmlElement BodyEnv = xmlDoc.CreateElement("SOAP-ENV:Body", env_ns);
            Envelope.AppendChild(BodyEnv);

            // The root is TPartyP2PTransfer, even though the variable keeps the name P2PTransfer.
            XmlElement P2PTransfer = xmlDoc.CreateElement("nlis:TPartyP2PTransfer", gov_ns);
            BodyEnv.AppendChild(P2PTransfer);
            {
                XmlElement transaction_name = xmlDoc.CreateElement("nlis:transaction-name", gov_ns);
                transaction_name.InnerText = "Third Party P2P";
                P2PTransfer.AppendChild(transaction_name);

                XmlElement transfer_date = xmlDoc.CreateElement("nlis:transfer-date", gov_ns);
                transfer_date.InnerText = transfer_datetime.ToString("yyyyMMdd");
                P2PTransfer.AppendChild(transfer_date);

                XmlElement buyer_pic = xmlDoc.CreateElement("nlis:buyer-pic", gov_ns);
                buyer_pic.InnerText = pic_to;
                P2PTransfer.AppendChild(buyer_pic);

                XmlElement free_text = xmlDoc.CreateElement("nlis:free-text", gov_ns);
                // As in the direct transfer, a null list_rfid throws here, and the text counts the
                // list entries.
                free_text.InnerText = string.Format("{0} animals", list_rfid.Count);
                P2PTransfer.AppendChild(free_text);

                XmlElement NVD_grp = xmlDoc.CreateElement("nlis:nvd-grp", gov_ns);
                P2PTransfer.AppendChild(NVD_grp);
                {
                    XmlElement event_time = xmlDoc.CreateElement("nlis:event-time", gov_ns);
                    event_time.InnerText = transfer_datetime.ToString("HH:mm:ss");
                    NVD_grp.AppendChild(event_time);

                    XmlElement nvd_serial_no = xmlDoc.CreateElement("nlis:nvd-serial-no", gov_ns);
                    nvd_serial_no.InnerText = "";
                    NVD_grp.AppendChild(nvd_serial_no);

                    XmlElement pic = xmlDoc.CreateElement("nlis:pic", gov_ns);
                    pic.InnerText = pic_from;
                    NVD_grp.AppendChild(pic);

                    XmlElement tag_list_grp = xmlDoc.CreateElement("nlis:tag-list-grp", gov_ns);
                    NVD_grp.AppendChild(tag_list_grp);

                    // The tags come before the authorisation elements inside nvd-grp; moving this
                    // loop changes that order in the file.
                    foreach (string rfid in list_rfid)
                    {
                        XmlElement item = xmlDoc.CreateElement("nlis:rfid", gov_ns);
                        item.InnerText = rfid;
                        tag_list_grp.AppendChild(item);
                    }

                    XmlElement authorisation_level = xmlDoc.CreateElement("nlis:authorisation-level", gov_ns);
                    // str_level, str_firstname and str_lastname are written as given, with no
                    // checks on their content.
                    authorisation_level.InnerText = str_level;
                    NVD_grp.AppendChild(authorisation_level);

                    XmlElement authoriser_firstname = xmlDoc.CreateElement("nlis:authoriser-firstname", gov_ns);
                    authoriser_firstname.InnerText = str_firstname;
                    NVD_grp.AppendChild(authoriser_firstname);

                    XmlElement authoriser_lastname = xmlDoc.CreateElement("nlis:authoriser-lastname", gov_ns);
                    authoriser_lastname.InnerText = str_lastname;
                    NVD_grp.AppendChild(authoriser_lastname);

                    XmlElement disclaimer_accepted = xmlDoc.CreateElement("nlis:disclaimer-accepted", gov_ns);
                    // disclaimer-accepted is '1' on every call, since no parameter feeds it.
                    disclaimer_accepted.InnerText = "1";
                    NVD_grp.AppendChild(disclaimer_accepted);
                }
            }
            #endregion
            // As with the other builders, this overwrites file_name, and errors propagate to the
            // caller.
            xmlDoc.Save(file_name);
        }

        // gov: Query -> ViewDevice
        public static void NLIS_Xml_Bucket(string user_name, string user_password, string user_email, string file_name, string pic)
        {
            //设置Envelop
            string env_ns = @"http://schemas.xmlsoap.org/soap/envelope/";
            // Builds the same envelope and header, then a Query body for a device report on the
            // given pic, with output-type 'csv' and delivery-method 'soap'.
            string gov_ns = @"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

            XmlDocument xmlDoc = new XmlDocument();
            //添加<?xml version="1.0" encoding="UTF-8"?>
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            //创建标书
            XmlElement Envelope = xmlDoc.CreateElement("SOAP-ENV:Envelope", env_ns);
            xmlDoc.AppendChild(Envelope);

            #region 创建Header
            XmlElement Header = xmlDoc.CreateElement("SOAP-ENV:Header", env_ns);
            Envelope.AppendChild(Header);

            XmlElement Originator = xmlDoc.CreateElement("nlis:originator-grp", gov_ns);
            Header.AppendChild(Originator);

            XmlElement User = xmlDoc.CreateElement("nlis:user", gov_ns);
            User.InnerText = user_name;
            Originator.AppendChild(User);

            XmlElement Password = xmlDoc.CreateElement("nlis:password", gov_ns);
            Password.InnerText = user_password;
            Originator.AppendChild(Password);

            XmlElement Email = xmlDoc.CreateElement("nlis:email", gov_ns);
            Email.InnerText = user_email;
            Originator.AppendChild(Email);

            XmlElement create_date = xmlDoc.CreateElement("nlis:create-date", gov_ns);
            create_date.InnerText = DateTime.Now.ToString("yyyyMMdd");
            Header.AppendChild(create_date);

            XmlElement create_time = xmlDoc.CreateElement("nlis:create-time", gov_ns);
            create_time.InnerText = DateTime.Now.ToString("HHmmss");
            Header.AppendChild(create_time);
            #endregion

            #region 创建Body
            XmlElement BodyEnv = xmlDoc.CreateElement("SOAP-ENV:Body", env_ns);
            Envelope.AppendChild(BodyEnv);

            // Every Query child except the first param is a fixed literal, so pic is the only
            // caller-supplied value in this body.
            XmlElement Query = xmlDoc.CreateElement("nlis:Query", gov_ns);
            BodyEnv.AppendChild(Query);
            {
                XmlElement query_type = xmlDoc.CreateElement("nlis:query-type", gov_ns);
                query_type.InnerText = "report";
                Query.AppendChild(query_type);

                XmlElement sub_type = xmlDoc.CreateElement("nlis:sub-type", gov_ns);
                // sub-type names the report by its display text, passed as a fixed string.
                sub_type.InnerText = "View devices on my property";
                Query.AppendChild(sub_type);

                XmlElement output_type = xmlDoc.CreateElement("nlis:output-type", gov_ns);
                output_type.InnerText = "csv";
                Query.AppendChild(output_type);

                XmlElement delivery_method = xmlDoc.CreateElement("nlis:delivery-method", gov_ns);
                delivery_method.InnerText = "soap";
                Query.AppendChild(delivery_method);

                // The four param elements carry no names, so their meaning rests on position: pic
                // first, then three fixed literals. Keep this order when editing.
                XmlElement parameter_list_grp = xmlDoc.CreateElement("nlis:parameter-list-grp", gov_ns);
                Query.AppendChild(parameter_list_grp);
                {
                    XmlElement param1 = xmlDoc.CreateElement("nlis:param", gov_ns);
                    param1.InnerText = pic;
                    parameter_list_grp.AppendChild(param1);

                    XmlElement param2 = xmlDoc.CreateElement("nlis:param", gov_ns);
                    param2.InnerText = "1";
                    parameter_list_grp.AppendChild(param2);

                    XmlElement param3 = xmlDoc.CreateElement("nlis:param", gov_ns);
                    param3.InnerText = "19700101";
                    parameter_list_grp.AppendChild(param3);

                    XmlElement param4 = xmlDoc.CreateElement("nlis:param", gov_ns);
                    param4.InnerText = "20990101";
                    parameter_list_grp.AppendChild(param4);
                }
            }
            #endregion
            // Overwrites file_name; exceptions from Save reach the caller.
            xmlDoc.Save(file_name);
        }

        // gov: Query -> Beast Report
        public static void NLIS_Xml_Beast(string user_name, string user_password, string user_email, string file_name, List<string> list_tag)
        {
            //设置Envelop
            string env_ns = @"http://schemas.xmlsoap.org/soap/envelope/";
            // Builds the same envelope and header, then a Query body with query-type 'Beast
            // Report' followed directly by the tags.
            string gov_ns = @"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

            XmlDocument xmlDoc = new XmlDocument();
            //添加<?xml version="1.0" encoding="UTF-8"?>
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            //创建标书
            XmlElement Envelope = xmlDoc.CreateElement("SOAP-ENV:Envelope", env_ns);
            xmlDoc.AppendChild(Envelope);

            #region 创建Header
            XmlElement Header = xmlDoc.CreateElement("SOAP-ENV:Header", env_ns);
            Envelope.AppendChild(Header);

            XmlElement Originator = xmlDoc.CreateElement("nlis:originator-grp", gov_ns);
            Header.AppendChild(Originator);

            XmlElement User = xmlDoc.CreateElement("nlis:user", gov_ns);
            User.InnerText = user_name;
            Originator.AppendChild(User);

            XmlElement Password = xmlDoc.CreateElement("nlis:password", gov_ns);
            Password.InnerText = user_password;
            Originator.AppendChild(Password);

            XmlElement Email = xmlDoc.CreateElement("nlis:email", gov_ns);
            Email.InnerText = user_email;
            Originator.AppendChild(Email);

            XmlElement create_date = xmlDoc.CreateElement("nlis:create-date", gov_ns);
            create_date.InnerText = DateTime.Now.ToString("yyyyMMdd");
            Header.AppendChild(create_date);

            XmlElement create_time = xmlDoc.CreateElement("nlis:create-time", gov_ns);
            create_time.InnerText = DateTime.Now.ToString("HHmmss");
            Header.AppendChild(create_time);
            #endregion

            #region 创建Body
            XmlElement BodyEnv = xmlDoc.CreateElement("SOAP-ENV:Body", env_ns);
            Envelope.AppendChild(BodyEnv);

            XmlElement Query = xmlDoc.CreateElement("nlis:Query", gov_ns);
            BodyEnv.AppendChild(Query);
            {
                XmlElement query_type = xmlDoc.CreateElement("nlis:query-type", gov_ns);
                query_type.InnerText = "Beast Report";
                Query.AppendChild(query_type);

                XmlElement tag_list_grp = xmlDoc.CreateElement("nlis:tag-list-grp", gov_ns);
                // Here tag-list-grp sits directly under Query rather than inside an nvd-grp, and
                // no animal count is written.
                Query.AppendChild(tag_list_grp);

                // Each entry in list_tag becomes one rfid element, in list order. A null list
                // throws NullReferenceException at the foreach, and an empty list leaves
                // tag-list-grp empty.
                foreach(string tag in list_tag)
                {
                    XmlElement param = xmlDoc.CreateElement("nlis:rfid", gov_ns);
                    param.InnerText = tag;
                    tag_list_grp.AppendChild(param);
                }
            }
            #endregion
            // Overwrites file_name; exceptions from Save reach the caller.
            xmlDoc.Save(file_name);
        }

        // gov: ReplaceTag
        public static void NLIS_Xml_Replace(string user_name, string user_password, string user_email, string file_name, DateTime replace_datetime, Dictionary<string, string> dic_tags)
        {
            //设置Envelop
            string env_ns = @"http://schemas.xmlsoap.org/soap/envelope/";
            // Builds the same envelope and header, then a ReplacedTag body: one replace-date
            // followed by one replacedtag-grp per pair in dic_tags.
            string gov_ns = @"http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

            XmlDocument xmlDoc = new XmlDocument();
            //添加<?xml version="1.0" encoding="UTF-8"?>
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);

            //创建标书
            XmlElement Envelope = xmlDoc.CreateElement("SOAP-ENV:Envelope", env_ns);
            xmlDoc.AppendChild(Envelope);

            #region 创建Header
            XmlElement Header = xmlDoc.CreateElement("SOAP-ENV:Header", env_ns);
            Envelope.AppendChild(Header);

            XmlElement Originator = xmlDoc.CreateElement("nlis:originator-grp", gov_ns);
            Header.AppendChild(Originator);

            XmlElement User = xmlDoc.CreateElement("nlis:user", gov_ns);
            User.InnerText = user_name;
            Originator.AppendChild(User);

            XmlElement Password = xmlDoc.CreateElement("nlis:password", gov_ns);
            Password.InnerText = user_password;
            Originator.AppendChild(Password);

            XmlElement Email = xmlDoc.CreateElement("nlis:email", gov_ns);
            Email.InnerText = user_email;
            Originator.AppendChild(Email);

            XmlElement create_date = xmlDoc.CreateElement("nlis:create-date", gov_ns);
            create_date.InnerText = DateTime.Now.ToString("yyyyMMdd");
            Header.AppendChild(create_date);

            XmlElement create_time = xmlDoc.CreateElement("nlis:create-time", gov_ns);
            create_time.InnerText = DateTime.Now.ToString("HHmmss");
            Header.AppendChild(create_time);
            #endregion

            #region 创建Body
            XmlElement BodyEnv = xmlDoc.CreateElement("SOAP-ENV:Body", env_ns);
            Envelope.AppendChild(BodyEnv);

            XmlElement ReplacedTag = xmlDoc.CreateElement("nlis:ReplacedTag", gov_ns);
            BodyEnv.AppendChild(ReplacedTag);
            {
                XmlElement replace_date = xmlDoc.CreateElement("nlis:replace-date", gov_ns);
                // Only the date part of replace_datetime is used, as eight digits yyyyMMdd.
                replace_date.InnerText = replace_datetime.ToString("yyyyMMdd");
                ReplacedTag.AppendChild(replace_date);

                // Each key is an old tag and its value the new one. Keys are unique, so an old tag
                // can be listed only once. Dictionary enumeration order is not guaranteed, so the
                // groups need not follow the order the pairs were added.
                foreach(string str in dic_tags.Keys)
                {
                    XmlElement replacedtag_grp = xmlDoc.CreateElement("nlis:replacedtag-grp", gov_ns);
                    ReplacedTag.AppendChild(replacedtag_grp);
                    {
                        XmlElement old_rfid = xmlDoc.CreateElement("nlis:old-rfid", gov_ns);
                        old_rfid.InnerText = str;
                        replacedtag_grp.AppendChild(old_rfid);

                        XmlElement new_rfid = xmlDoc.CreateElement("nlis:new-rfid", gov_ns);
                        // This lookup cannot miss, because str comes from the dictionary's own key
                        // set.
                        new_rfid.InnerText = dic_tags[str];
                        replacedtag_grp.AppendChild(new_rfid);
                    }
                }
            }
            #endregion
            // Overwrites file_name; exceptions from Save reach the caller.
            xmlDoc.Save(file_name);
        }

    }
}
