/*
 * Holds one file's name, a status message and a status flag, plus four read-only certificate
 * fields, as a row of values labelled by PropertyUsageAttribute. The certificate getters read from
 * one shared CertificateDetails and fall back to an empty string when it is null.
 */
using System;
using System.Windows.Forms;
using Common;
using DataTypes;
using Navigator.Common;

namespace Navigator.UI
{
	public class FileDetails
	{
		private string m_FileName;
		private string m_StatusMessage;
		private StatusFlag m_Status;
		/// <summary>
		/// When null, IssuerName, SerialNumber, SubjectName and ThumbPrint all return an empty
		/// string.
		/// </summary>
		private CertificateDetails m_CertificateDetails;

		/// <summary>
		/// StatusMessage starts empty and Status keeps its default value. FileName takes fileName
		/// as passed, null included, replacing the empty string set just before.
		/// </summary>
		public FileDetails(string fileName)
		{
			m_FileName = string.Empty;
			m_StatusMessage = string.Empty;
			m_FileName = fileName;
		}

		/// <summary>
		/// The seven properties carry Position 0 to 6 in declaration order, each with its own
		/// DisplayText.
		/// </summary>
		[PropertyUsageAttribute(DisplayText = "File Name", IgnoreStatus = false, Position = 0)]
		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				m_FileName = value;
			}
		}

		[PropertyUsageAttribute(DisplayText = "Message Status", IgnoreStatus = false, Position = 1)]
		public string StatusMessage
		{
			get
			{
				return m_StatusMessage;
			}
			set
			{
				m_StatusMessage = value;
			}
		}

		[PropertyUsageAttribute(DisplayText = "Action Status", IgnoreStatus = false, Position = 2)]
		public StatusFlag Status
		{
			get
			{
				return m_Status;
			}
			set
			{
				m_Status = value;
			}
		}

		[PropertyUsageAttribute(DisplayText = "Certificate Issuer Name", IgnoreStatus = false, Position = 3)]
		public string IssuerName
		{
			get
			{
				// Returning an empty string here gives callers a non-null value when no
				// certificate details are set.
				if (m_CertificateDetails == null)
				{
					return string.Empty;
				}
				else
				{
					return m_CertificateDetails.IssuerName;
				}
			}
		}

		[PropertyUsageAttribute(DisplayText = "Certificate Serial Number", IgnoreStatus = false, Position = 4)]
		public string SerialNumber
		{
			get
			{
				if (m_CertificateDetails == null)
				{
					return string.Empty;
				}
				else
				{
					return m_CertificateDetails.SerialNumber;
				}
			}
		}

		[PropertyUsageAttribute(DisplayText = "Certificate Subject Name", IgnoreStatus = false, Position = 5)]
		public string SubjectName
		{
			get
			{
				if (m_CertificateDetails == null)
				{
					return string.Empty;
				}
				else
				{
					return m_CertificateDetails.SubjectName;
				}
			}
		}

		[PropertyUsageAttribute(DisplayText = "Certificate Thumbprint", IgnoreStatus = false, Position = 6)]
		public string ThumbPrint
		{
			get
			{
				if (m_CertificateDetails == null)
				{
					return string.Empty;
				}
				else
				{
					return m_CertificateDetails.ThumbPrint;
				}
			}
		}
	}
}
