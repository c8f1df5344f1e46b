/*
 * Defines numeric message identifiers as uint constants, grouped by name prefix, which code
 * elsewhere in the assembly can pass or compare when it reports errors, warnings, information and
 * success. Each identifier packs three fields: a severity in bits 30–31 that matches the
 * STATUS_SEVERITY_ constants, a facility in bits 16–27 that matches one of the four FACILITY_
 * constants, and a 16-bit code in the low word. RM_ identifiers use facility 0x304 and RMSQL_
 * identifiers use 0x302. RME_ and VCDBA_ share 0x301 but keep apart by code range, and the
 * VSS3PAR_ identifiers other than the zero one use 0x303. The class holds no state and needs no
 * calls in any order; it only names numbers.
 */
namespace MsginclMessages
{
    /// <summary>
    /// Holds only const fields, so it needs no instance and has nothing to initialise. C# copies a
    /// const value into each place that reads it when that code is compiled, so a changed number
    /// here reaches a reader only once the reader is recompiled. To read any value, split it as
    /// severity = id &gt;&gt; 30, facility = (id &gt;&gt; 16) &amp; 0xFFF and code = id &amp;
    /// 0xFFFF.
    /// </summary>
    internal class MessageIds
    {
        /// <summary>
        /// Facility carried by the RM_ identifiers below. Because the facility fills bits 16–27, it
        /// shows as hex digits two to four of a value, for example the 304 in 0xc3040dae.
        /// </summary>
        public const uint FACILITY_RM_COMMON = 0x304;
        /// <summary>
        /// Facility 0x301 is carried by both the RME_ and the VCDBA_ identifiers. The two groups
        /// stay distinct because RME_ codes lie between 0x0bba and 0x0d06 and VCDBA_ codes lie
        /// between 0x13ed and 0x1537.
        /// </summary>
        public const uint FACILITY_RM_EXCH = 0x301;
        /// <summary>
        /// Facility carried by the VSS3PAR_ identifiers; for example (0xc30313be &gt;&gt; 16) &amp;
        /// 0xFFF = 0x303.
        /// </summary>
        public const uint FACILITY_RM_PROV = 0x303;
        /// <summary>
        /// Written in decimal, unlike its neighbours: 770 equals 0x302, the facility found in every
        /// RMSQL_ value, such as 0xc30214b5.
        /// </summary>
        public const uint FACILITY_RM_SQL = 770;
        /// <summary>
        /// Worked split of 0xc3040dae: the top two bits, 11, give severity 3,
        /// STATUS_SEVERITY_ERROR; (0xc3040dae &gt;&gt; 16) &amp; 0xFFF = 0x304, FACILITY_RM_COMMON;
        /// and the low word 0x0dae is code 3502. Bit 31 is set here, as in every severity 2 or 3
        /// value, so the number exceeds int.MaxValue, and storing it in an int needs an unchecked
        /// cast and gives a negative result.
        /// </summary>
        public const uint RM_E_ADD_BACKUP = 0xc3040dae;
        public const uint RM_E_BACKUP_INVALID_ARG = 0xc3040db0;
        public const uint RM_E_DELETE_BACKUP = 0xc3040daf;
        public const uint RM_E_PATH_CONFLICT = 0xc3040db1;
        public const uint RM_E_REP_PATH_UPDATE = 0xc3040db2;
        /// <summary>
        /// Declaration order does not follow numeric order: this value holds the lowest RM_ error
        /// code, 0x0dad, and the other RM_ errors run from 0x0dae to 0x0db2. A new RM_ error
        /// therefore needs a low word outside 0x0dad–0x0db2.
        /// </summary>
        public const uint RM_E_VOL_ACROSS_INSERVS = 0xc3040dad;
        /// <summary>
        /// A leading hex digit 4 means bits 31–30 are 01, so this is severity 1,
        /// STATUS_SEVERITY_INFORMATIONAL. Its code, 0x0e43, lies apart from the RM_ error span.
        /// </summary>
        public const uint RM_I_DELETE_BACKUP = 0x43040e43;
        /// <summary>
        /// The two RMSQL_ errors share severity 3 and facility 0x302 and differ only in code,
        /// 0x14b5 and 0x14b6.
        /// </summary>
        public const uint RMSQL_E_VC_BACKUP = 0xc30214b5;
        public const uint RMSQL_E_VC_RESTORE = 0xc30214b6;
        /// <summary>
        /// No bits are set above the facility, so 0x03021491 has severity 0,
        /// STATUS_SEVERITY_SUCCESS. Severity is read from bits 30–31 alone, and every RMSQL_I_
        /// value except the next one has severity 0.
        /// </summary>
        public const uint RMSQL_I_VC_BACKUP = 0x3021491;
        /// <summary>
        /// A leading hex digit 8 sets only bit 31, so bits 31–30 are 10. That gives severity 2,
        /// STATUS_SEVERITY_WARNING, with facility 0x302 and code 0x1492.
        /// </summary>
        public const uint RMSQL_I_VC_BACKUP_RM = 0x83021492;
        /// <summary>
        /// The RMSQL_ codes with severity 0 or 2 fill 0x148d to 0x1496 without gaps, below the
        /// error pair at 0x14b5 and 0x14b6.
        /// </summary>
        public const uint RMSQL_I_VC_CREATED = 0x302148d;
        public const uint RMSQL_I_VC_MOUNT = 0x302148e;
        public const uint RMSQL_I_VC_POLICY = 0x3021493;
        public const uint RMSQL_I_VC_REMOVE_EXMAX = 0x3021490;
        public const uint RMSQL_I_VC_RESTORE = 0x3021495;
        public const uint RMSQL_I_VC_RESTORE_METHOD = 0x3021496;
        public const uint RMSQL_I_VC_ROLLBACK = 0x3021494;
        public const uint RMSQL_I_VC_UNMOUNT = 0x302148f;
        /// <summary>
        /// RME_ errors start here, with severity 3 and facility 0x301. The RME_ errors and warnings
        /// declared from here down to RME_W_UNMOUNTED take codes in three runs: 0x0bba–0x0bbe,
        /// 0x0bf0–0x0c08 and 0x0c28–0x0c99. A new RME_ value needs a low word that no RME_ or
        /// VCDBA_ name in facility 0x301 already uses.
        /// </summary>
        public const uint RME_E_ABORTING = 0xc3010bba;
        public const uint RME_E_CONNECT_PEER_FAIL = 0xc3010bbb;
        public const uint RME_E_PEER_ALREADY_CONFIG = 0xc3010bbc;
        public const uint RME_E_PROVXML_READ_TIMESTAMP = 0xc3010bbd;
        /// <summary>
        /// Code 0x0bbe closes the first RME_ error run.
        /// </summary>
        public const uint RME_E_HW_PROVIDER_NOTFOUND = 0xc3010bbe;
        /// <summary>
        /// First code of the second RME_ error run, 0x0bf0; no name in this class uses codes 0x0bbf
        /// to 0x0bef.
        /// </summary>
        public const uint RME_E_NO_ZENTETRA_BASE_VOL_DRIVE = 0xc3010bf0;
        public const uint RME_E_INVALID_TRUNCATE_OPTION = 0xc3010bf1;
        public const uint RME_E_INVOKE_CREATE_SITE_SNAP = 0xc3010bf2;
        public const uint RME_E_INVALID_PORT_RANGE = 0xc3010bf3;
        public const uint RME_E_INVALID_PORT = 0xc3010bf4;
        public const uint RME_E_START_CREATE_SITE_SNAP = 0xc3010bf5;
        public const uint RME_E_NOTIFY_GUI = 0xc3010bf6;
        public const uint RME_E_CREATE_OUTPUT_FOLDER = 0xc3010bf7;
        public const uint RME_E_OPEN_REPORT_FILE_REMOTELY = 0xc3010bf8;
        public const uint RME_E_CREATE_REMOTE_REPORT_FILE = 0xc3010bf9;
        public const uint RME_E_CONNECTION_FAILURE = 0xc3010bfa;
        public const uint RME_E_CMD_IN_PROGRESS = 0xc3010bfb;
        public const uint RME_E_INTERVAL_TIME_VALUE = 0xc3010bfc;
        /// <summary>
        /// A leading 8 gives this value severity 2, a warning, even though its code, 0x0bfd, sits
        /// inside the error run. Codes are not split by severity, so comparing only the low word
        /// cannot tell a warning from an error.
        /// </summary>
        public const uint RME_W_USE_PROV_CONFIG_TO_CONNECT_OTHER_INSERV = 0x83010bfd;
        public const uint RME_E_SEND_RMREPORT = 0xc3010bfe;
        public const uint RME_E_RC_NOT_READY_FOR_SYNC = 0xc3010bff;
        public const uint RME_E_TARGET_HOST_UNCONFIG = 0xc3010c00;
        public const uint RME_E_CREATE_MOUNT_POINT = 0xc3010c01;
        public const uint RME_E_REMOVE_MOUNT_POINT = 0xc3010c02;
        public const uint RME_E_COMPLETE_CREATE_SITE_SNAP = 0xc3010c03;
        public const uint RME_E_REACHED_MAX_VC_COUNT_DELETE_REQ = 0xc3010c04;
        public const uint RME_E_REACHED_MAX_VC_COUNT_UNMOUNT_REQ = 0xc3010c05;
        public const uint RME_E_RESTORE_FAIL = 0xc3010c06;
        public const uint RME_E_FILECOPY_RESTORE_FAILURE = 0xc3010c07;
        public const uint RME_E_NETWORK_RESOURCE = 0xc3010c08;
        /// <summary>
        /// Start of the third RME_ run at 0x0c28; codes 0x0c09 to 0x0c27 carry no name in this
        /// class.
        /// </summary>
        public const uint RME_E_DB_SPREAD_ACROSS_INSERVS = 0xc3010c28;
        public const uint RME_E_XML_FILE_CREATE_FAILURE = 0xc3010c29;
        public const uint RME_E_INCORRECT_DRIVE_LETTER = 0xc3010c2a;
        public const uint RME_E_VCSTATUS_FROM_XML = 0xc3010c2b;
        public const uint RME_E_STATUS_FROM_XML = 0xc3010c2c;
        public const uint RME_E_TIMESTAMP_NOT_FOUND = 0xc3010c2d;
        public const uint RME_E_MAX_VC_REACHED = 0xc3010c2e;
        public const uint RME_E_TARGET_REPOSITORY = 0xc3010c2f;
        public const uint RME_E_RC_MON_INTERVAL_READ_FAILURE = 0xc3010c30;
        public const uint RME_E_UNREACHABLE_NETBACKUP_MASTER_SRV = 0xc3010c31;
        public const uint RME_E_PEER_CONFIG_FAILED = 0xc3010c32;
        /// <summary>
        /// Another severity 2 value, at code 0x0c33. Like every RME_W_ name in this class, it takes
        /// its code from one of the error runs.
        /// </summary>
        public const uint RME_W_LOG_DISABLED = 0x83010c33;
        public const uint RME_E_REP_LOCATION_NOTFOUND = 0xc3010c34;
        public const uint RME_E_RC_STATUS_FOR_SG_READ_FAILURE = 0xc3010c35;
        public const uint RME_E_LOCAL_CONFIG_FILE_DELETE = 0xc3010c36;
        public const uint RME_E_INFORM_CLI_ABSENT = 0xc3010c37;
        public const uint RME_E_LDAP_NOT_ACCESSIBLE = 0xc3010c38;
        public const uint RME_E_INSERV_SERIAL_NUM_READ_FAILURE = 0xc3010c39;
        public const uint RME_E_SG_UBSENT = 0xc3010c3a;
        public const uint RME_E_SG_STATUS_READ_FAILURE = 0xc3010c3b;
        public const uint RME_E_CHECK_EXCH_SRV_RUNNING = 0xc3010c3c;
        public const uint RME_W_NO_EXCH_SRVS = 0x83010c3d;
        public const uint RME_W_UNABLE_TO_FIND_EXCH_SRV = 0x83010c3e;
        public const uint RME_E_NO_SG = 0xc3010c3f;
        public const uint RME_E_VERIFY_EXCH_SRV = 0xc3010c40;
        /// <summary>
        /// A leading 8 gives severity 2, with facility 0x301 and code 0x0c41.
        /// </summary>
        public const uint RME_EXH_SRV_CONFIG_ALL_SG = 0x83010c41;
        public const uint RME_E_FAILED_PROPERTY_READ = 0xc3010c42;
        public const uint RME_E_REGISTER_FAIL = 0xc3010c43;
        public const uint RME_E_SG_INFO_QUERY = 0xc3010c44;
        public const uint RME_E_SG_NOT_REGISTERED = 0xc3010c45;
        public const uint RME_E_UNHEALTHY_COPY_STATUS = 0xc3010c46;
        public const uint RME_E_PREV_RM_CONFIG_NOT_FOUND = 0xc3010c47;
        public const uint RME_E_INSERV_CLI_CMD = 0xc3010c48;
        public const uint RME_E_REPOSITORY_NOT_FOUND_IN_REG = 0xc3010c49;
        public const uint RME_E_REPOSITORY_PATH_NOT_EXIST = 0xc3010c4a;
        public const uint RME_E_INSTALL_PATH_NOT_EXIST = 0xc3010c4b;
        public const uint RME_E_POLICY_SETTING_ABSENT = 0xc3010c4c;
        public const uint RME_E_CONFIG_PATH_NOT_EXIST = 0xc3010c4d;
        public const uint RME_E_ZIP_EXISTS = 0xc3010c4e;
        public const uint RME_E_ZIP_EXT = 0xc3010c4f;
        public const uint RME_E_NEED_CLUSTER_ADMIN = 0xc3010c50;
        public const uint RME_E_NOT_CONNECTED_TO_CLUSTER = 0xc3010c51;
        public const uint RME_E_POLICY_ABSENT = 0xc3010c52;
        public const uint RME_E_SG_NAME_MISSING = 0xc3010c53;
        public const uint RME_E_VERIFY_EXCH_SRV_INFO = 0xc3010c54;
        public const uint RME_E_INVALID_POLICY_VC_CNT = 0xc3010c55;
        public const uint RME_E_INVALID_POLICY_ARG = 0xc3010c56;
        public const uint RME_E_EXCH_TOOLS_ABSENT = 0xc3010c57;
        public const uint RME_E_ESE_DLL_ABSENT = 0xc3010c58;
        public const uint RME_E_EXCH_VERSION_ABSENT = 0xc3010c59;
        public const uint RME_E_EXCH_VERSION_MISMATCH = 0xc3010c5a;
        public const uint RME_E_CHK_LOCAL_CONFIG = 0xc3010c5b;
        public const uint RME_E_REPOSITORY_PATH_CONFLICT = 0xc3010c5c;
        public const uint RME_E_INVALID_POLICY_SCHEDULE = 0xc3010c5d;
        public const uint RME_E_DATA_MOVE_FAILED = 0xc3010c5e;
        public const uint RME_E_NETBACK_UNREGISTERED = 0xc3010c5f;
        public const uint RME_E_REPLICATION_STATUS_DEGRADED = 0xc3010c60;
        public const uint RME_E_SOME_SG_DISMOUNTED = 0xc3010c61;
        public const uint RME_E_VC_NOT_EXIST_FOR_MOUNT = 0xc3010c62;
        public const uint RME_E_VC_ALREADY_MOUNTED = 0xc3010c63;
        public const uint RME_E_HOST_ABSENT_IN_INSERV = 0xc3010c64;
        public const uint RME_E_CHECK_VC_ARG = 0xc3010c65;
        public const uint RME_E_UNABLE_TO_LOCATE_TARGET_SRV = 0xc3010c66;
        public const uint RME_E_INSEV_CMD_START = 0xc3010c67;
        public const uint RME_E_VC_VERIFICATION_FAILED = 0xc3010c68;
        public const uint RME_E_RC_STATUS_READ_FAILURE = 0xc3010c69;
        public const uint RME_E_RC_SYNC_NOT_PERMITTED = 0xc3010c6a;
        public const uint RME_E_UNAUTHORISED_ACCESS = 0xc3010c6b;
        public const uint RME_E_RC_INFO_READ_FAILURE = 0xc3010c6c;
        public const uint RME_E_KEY_NOT_FOUND = 0xc3010c6d;
        public const uint RME_E_KEY_OPEN = 0xc3010c6e;
        public const uint RME_E_VC_DURING_HIGH_IO = 0xc3010c6f;
        public const uint RME_E_RETRY_VSS_PORVIDER = 0xc3010c70;
        public const uint RME_E_INVALID_MONITORING_TIMEOUT = 0xc3010c71;
        public const uint RME_E_MISSING_DB_SPECS = 0xc3010c72;
        public const uint RME_E_TOO_MANY_DB = 0xc3010c73;
        public const uint RME_E_MISSING_DBFILE_OR_LOG = 0xc3010c74;
        public const uint RME_E_BACKUP_TIMEOUT_READ_FAILURE = 0xc3010c75;
        public const uint RME_E_VERIFY_DB_CORRUPT = 0xc3010c76;
        public const uint RME_E_VERIFY_DB_LOCKED = 0xc3010c77;
        public const uint RME_E_VERIFY_INVALID_ARG = 0xc3010c78;
        public const uint RME_E_VERIFY_OUT_OF_MEMORY = 0xc3010c79;
        public const uint RME_E_VERIFY_READ = 0xc3010c7a;
        public const uint RME_E_VERIFY_LOGS_MISSING = 0xc3010c7b;
        public const uint RME_E_VERIFY_TASK_DROPPED = 0xc3010c7c;
        public const uint RME_E_VERIFY_TOO_MANY_ACTIVE_USERS = 0xc3010c7d;
        public const uint RME_E_BACKUP_CHECK_POLICY = 0xc3010c7e;
        public const uint RME_E_REG_KEY_READ_FAILURE_RC_MONITORING_INTERVAL = 0xc3010c7f;
        public const uint RME_E_NETBACKUP_FAILED = 0xc3010c80;
        public const uint RME_E_CHK_LOCAL_AND_PEER_CONFIG = 0xc3010c81;
        public const uint RME_E_UNACCESSIBLE_INSERV_COMMUNICATION = 0xc3010c82;
        public const uint RME_E_REG_KEY_READ_FAILURE_BACKUP_TIMEOUT = 0xc3010c83;
        public const uint RME_E_SHAREs_VOLS = 0xc3010c84;
        public const uint RME_E_MOUNT_VC_BEFORE_RESTORE = 0xc3010c85;
        public const uint RME_E_MOUNT_VC_BEFORE_PROMOTE_RESTORE = 0xc3010c86;
        public const uint RME_E_SG_INFO_FAILURE = 0xc3010c87;
        public const uint RME_E_NO_SG_INITIALIZED = 0xc3010c88;
        public const uint RME_E_INSERV_SERIAL_READ_FAIL = 0xc3010c89;
        public const uint RME_E_UNMOUNT_ALL_MAILBOX_BEFORE_RESTORE = 0xc3010c8a;
        public const uint RME_E_INVALID_MAX_INTERVAL_VALUE = 0xc3010c8b;
        public const uint RME_E_UNMOUNT_ALL_PUBLIC_FOLDER_BEFORE_RESTORE = 0xc3010c8c;
        public const uint RME_E_UNMOUNT_SG_BEFORE_RESTORE = 0xc3010c8d;
        public const uint RME_E_INVALID_MIN_INTERVAL_VALUE = 0xc3010c8e;
        public const uint RME_W_NOT_LEGAL_PROMOTE = 0x83010c8f;
        public const uint RME_E_VOL_PROMOTE = 0xc3010c90;
        public const uint RME_E_INVALID_MAX_TIMEOUT_VALUE = 0xc3010c91;
        public const uint RME_E_INVALID_TIME_VALUE = 0xc3010c92;
        public const uint RME_E_RECREATE_VLUN = 0xc3010c93;
        public const uint RME_E_BACKUP_NOT_FOUND = 0xc3010c94;
        public const uint RME_E_FILE_MOVE = 0xc3010c95;
        public const uint RME_E_ = 0xc3010c96;
        public const uint RME_E_NEED_FULLPATH = 0xc3010c97;
        public const uint RME_E_INVALID_MIN_TIMEOUT_VALUE = 0xc3010c98;
        /// <summary>
        /// Code 0x0c99 is the highest in the RME_ error and warning runs, and this value has
        /// severity 2. The informational RME_ codes begin above it, at 0x0cb3.
        /// </summary>
        public const uint RME_W_UNMOUNTED = 0x83010c99;
        /// <summary>
        /// Informational RME_ values have a leading 4, which is severity 1, and codes from 0x0cb3
        /// (RME_I_RM_VERSION) to 0x0d06 (RME_I_WRITER_STATUS). They are not declared in code order,
        /// so find the highest code in use before adding one.
        /// </summary>
        public const uint RME_I_ZENTETRA_BASE_VOL_DRIVES = 0x43010ccc;
        public const uint RME_I_ACTIVE_BACKUP_INPROGRESS = 0x43010cc6;
        public const uint RME_I_AVAILABLE_FROM_XML = 0x43010cce;
        public const uint RME_I_BACKUP_TIMEOUT_IS = 0x43010cd6;
        public const uint RME_I_CALL_CREATE_SITE_SNAP = 0x43010cfb;
        public const uint RME_I_CHECKING_RC_CONFIG = 0x43010ced;
        public const uint RME_I_CMD_RUN_AND_OUTPUT_LOCATION = 0x43010cbf;
        public const uint RME_I_CMD_TO_NETBACKUP = 0x43010cc4;
        public const uint RME_I_CONNECTED_TO_INSERV = 0x43010cc3;
        public const uint RME_I_CONNECTTED = 0x43010cc9;
        public const uint RME_I_CUR_PORT = 0x43010cfd;
        public const uint RME_I_CURRENT_REPOSITORY_PATH = 0x43010ce8;
        public const uint RME_I_DB_MOUNTED = 0x43010ccf;
        public const uint RME_I_ENTER_VERIFY = 0x43010cd8;
        public const uint RME_I_EXCH_SRV_VERISON = 0x43010cbc;
        public const uint RME_I_EXIT_TIME = 0x43010cc5;
        public const uint RME_I_FILE_CREATED = 0x43010cca;
        public const uint RME_I_HEALTHY_COPY_STATUS = 0x43010cdd;
        public const uint RME_I_INFO_COLLECTION_PROGRESS = 0x43010cc0;
        public const uint RME_I_INSERV_COMMUNICATION_SETTING_IS = 0x43010cd5;
        public const uint RME_I_LISTBACKUP_FROM = 0x43010cb7;
        public const uint RME_I_LOCAL_PORT_IS = 0x43010cd0;
        public const uint RME_I_MAILBOX_MOUNT_STATUS = 0x43010cf5;
        public const uint RME_I_MAX_VC_SET = 0x43010ce6;
        public const uint RME_I_MOUNT_VC_BEFORE_VALIDATION = 0x43010cf3;
        public const uint RME_I_MOUNTED_FROM_XML = 0x43010ccd;
        public const uint RME_I_NEED_VC_AVAILABLE_FOR_PROMOTE_RESTORE = 0x43010cba;
        public const uint RME_I_NETBACKUP_IN_PROGRESS = 0x43010ceb;
        public const uint RME_I_NETBACKUP_IN_PROGRESS_REP_PATH_CHANGE = 0x43010ce9;
        public const uint RME_I_NOTIFY_FAILURE_TO_PRODUCTION_SRV = 0x43010cda;
        public const uint RME_I_NOTIFY_REMOTE_SRV = 0x43010cbd;
        public const uint RME_I_NOTIFY_SUCCESS_TO_PRODUCTION_SRV = 0x43010cd9;
        public const uint RME_I_NO_BACKUP_FOUND = 0x43010cef;
        public const uint RME_I_NO_BACKUP_LIST = 0x43010cb8;
        public const uint RME_I_NO_VC_INFO_IN_SG = 0x43010cec;
        public const uint RME_I_OP_COMPLETED_IN_TIME = 0x43010cf1;
        public const uint RME_I_PEER_CONFIG_CLEAR = 0x43010d01;
        public const uint RME_I_POLICY_SCHEDULE_CHECK_COMPLETE = 0x43010cdb;
        public const uint RME_I_PORT_CONFIGURED = 0x43010cd4;
        public const uint RME_I_PRESS_ENTER = 0x43010ccb;
        public const uint RME_I_PRESS_ENTER_TO_EXIT = 0x43010cbb;
        public const uint RME_I_PRIMARY_NOT_CONFIGURED = 0x43010cdf;
        public const uint RME_I_PUBLIC_FOLDER_STATUS = 0x43010cf6;
        public const uint RME_I_REPLICATION_DISABLED = 0x43010cdc;
        public const uint RME_I_REPORT_FILE_LOCATION = 0x43010cc2;
        public const uint RME_I_RECREATED_VLUN = 0x43010cf9;
        public const uint RME_I_RC_INTERVAL_IS = 0x43010cff;
        public const uint RME_I_RC_IN_PROGRESS = 0x43010cee;
        public const uint RME_I_RESTART_RM_SVC = 0x43010cd3;
        public const uint RME_I_RESTORING_FILES = 0x43010cf7;
        public const uint RME_I_RM_COMMAND = 0x43010cb5;
        public const uint RME_I_RM_UNKNWON_VERSION = 0x43010cb4;
        public const uint RME_I_RM_VERSION = 0x43010cb3;
        public const uint RME_I_RUN_CMD_TO_CONFIG_PEER = 0x43010ce4;
        public const uint RME_I_SECONDARY_NOT_CONFIGURED = 0x43010ce0;
        public const uint RME_I_SENDING_MOUNT_REQ = 0x43010cc7;
        public const uint RME_I_SENDING_UNMOUNT_REQ = 0x43010cc8;
        public const uint RME_I_SET_MAX_VC_WITH_RETENTION = 0x43010ce7;
        public const uint RME_I_SIG_RC_HOST = 0x43010d00;
        public const uint RME_I_UNABLE_TO_VERIFY_EXCH_SRV = 0x43010ce1;
        public const uint RME_I_USE_MAX_VC_ALLOWED = 0x43010ce5;
        public const uint RME_I_USING_CURRENT_AS_BACKUP_SRV = 0x43010cde;
        public const uint RME_I_UTILITY_VALID_OS = 0x43010ce2;
        public const uint RME_I_VC_MOUNT_LOCATION_FOR_RESTORE = 0x43010cb9;
        public const uint RME_I_VC_VALIDATED = 0x43010cf4;
        public const uint RME_I_UPDATE_RC_STATUS_FOR = 0x43010cbe;
        public const uint RME_I_UPDATED_LOCAL_PORT = 0x43010cd1;
        public const uint RME_I_UPDATED_REMOTE_PORT = 0x43010cd2;
        public const uint RME_I_VV_PROMOTED = 0x43010cf2;
        public const uint RME_I_VOL_PROMOTE_STARTED = 0x43010cf8;
        public const uint RME_I_WAIT_FOR_VERIFY = 0x43010cd7;
        public const uint RME_I_WAIT_REQUEST = 0x43010cc1;
        public const uint RME_I_WRITER_STATUS = 0x43010d06;
        /// <summary>
        /// RME_S_ values with a leading 0 have severity 0, STATUS_SEVERITY_SUCCESS. Their codes,
        /// such as 0x0cf0 here, are interleaved with the RME_I_ codes within 0x0cb3–0x0d06.
        /// </summary>
        public const uint RME_S_BACKUP = 0x3010cf0;
        public const uint RME_S_BACKUP_CHECK_COMPLETE = 0x3010cb6;
        public const uint RME_S_FILE_COPY = 0x3010cfa;
        /// <summary>
        /// A leading 4 gives this RME_S_ value severity 1, as it does for the values at codes
        /// 0x0d02, 0x0d03 and 0x0d04. A success check made by severity therefore counts these four
        /// as informational.
        /// </summary>
        public const uint RME_S_INIT_IMPORT_WAIT = 0x43010d05;
        public const uint RME_S_NO_CHK_SNAP_COMPLETE = 0x43010d02;
        public const uint RME_S_PEER_CONFIG_COMPLETE = 0x43010d04;
        public const uint RME_S_PRIMARY_CONFIGURED = 0x3010ce3;
        public const uint RME_S_REPOSITORY_PATH_CHANGED = 0x3010cea;
        public const uint RME_S_RESTORE_COMPLETE = 0x3010cfc;
        public const uint RME_S_SNAP_COMPLETE = 0x43010d03;
        public const uint RME_S_VERIFICATION_COMPLETE = 0x3010cfe;
        /// <summary>
        /// The four severity constants are the possible values of bits 30–31, so compare them with
        /// id &gt;&gt; 30, not with a whole identifier. For example, 0x83010c33 &gt;&gt; 30 = 2,
        /// STATUS_SEVERITY_WARNING; 0x43010ccc &gt;&gt; 30 = 1; and 0x3010cf0 &gt;&gt; 30 = 0.
        /// </summary>
        public const uint STATUS_SEVERITY_ERROR = 3;
        public const uint STATUS_SEVERITY_INFORMATIONAL = 1;
        public const uint STATUS_SEVERITY_SUCCESS = 0;
        public const uint STATUS_SEVERITY_WARNING = 2;
        /// <summary>
        /// VCDBA_ values share facility 0x301 with RME_ but use codes from 0x13ed upward. Errors
        /// here have a leading c, severity 3; for example 0xc3011418 has code 0x1418.
        /// </summary>
        public const uint VCDBA_E_ZENTETRA_LICENSE_EXPIRED = 0xc3011418;
        public const uint VCDBA_E_BACKUP_BPBACKUP_FAILED_REMOVEVC = 0xc301146b;
        public const uint VCDBA_E_BACKUP_BPCMD_FAILED = 0xc301143a;
        public const uint VCDBA_E_BACKUP_FAILED = 0xc3011414;
        public const uint VCDBA_E_BACKUP_FAILED_FIND_INCLUDE_FILE = 0xc301143e;
        public const uint VCDBA_E_BACKUP_FAILED_FIND_NOTIFY_FILE = 0xc301143d;
        public const uint VCDBA_E_BACKUP_FAILED_SET_REG_ENTRY = 0xc301143f;
        public const uint VCDBA_E_BACKUP_FAILED_WITH_MSG = 0xc3011439;
        public const uint VCDBA_E_BACKUP_IMPORT_FAILED_REMOVEVC = 0xc3011469;
        public const uint VCDBA_E_BACKUP_MOUNT_FAILED_REMOVEVC = 0xc301146a;
        public const uint VCDBA_E_BACKUP_NOT_FOUND_PROGRESS_LOG = 0xc3011449;
        public const uint VCDBA_E_BACKUP_REP_FAILED_ADD_INFO = 0xc3011461;
        public const uint VCDBA_E_BACKUP_REP_FAILED_DELETE_INFO = 0xc3011462;
        public const uint VCDBA_E_BACKUP_REP_LOAD_ERROR = 0xc3011460;
        public const uint VCDBA_E_BACKUP_VC_NOT_MOUNTED = 0xc301141e;
        public const uint VCDBA_E_BIND_DOMAIN = 0xc3011401;
        public const uint VCDBA_E_COM_ERROR = 0xc3011464;
        public const uint VCDBA_E_CHECK_ES_SG_TS = 0xc3011409;
        public const uint VCDBA_E_CREATE_LOCK_FAILED = 0xc3011466;
        public const uint VCDBA_E_CREATE_WAIT_FAILED = 0xc3011467;
        public const uint VCDBA_E_CREATEVLUN_FAILED = 0xc301140f;
        public const uint VCDBA_E_CREATESV_FAILED = 0xc3011412;
        /// <summary>
        /// Its leading digit is 8, not c, so this VCDBA_E_ value has severity 2, facility 0x301 and
        /// code 0x1519, and the value at code 0x1520 does too. The VCDBA_E_CSHARP_ names span codes
        /// 0x1519 to 0x1537.
        /// </summary>
        public const uint VCDBA_E_CSHARP_ACCESS_CREDENTIAL = 0x83011519;
        public const uint VCDBA_E_CSHARP_COMMU_PORT_UPDATE_ERROR = 0xc301152f;
        public const uint VCDBA_E_CSHARP_EXCHSRV_NOT_REGISTERED = 0xc301151d;
        public const uint VCDBA_E_CSHARP_EXCHSRV_VERIFY_ERROR = 0xc301151a;
        public const uint VCDBA_E_CSHARP_INIT_WAIT_FAILED = 0xc3011530;
        /// <summary>
        /// A leading 4 gives this VCDBA_E_ value severity 1, informational, at code 0x152d.
        /// </summary>
        public const uint VCDBA_E_CSHARP_MAX_POLICY_REACHED2 = 0x4301152d;
        public const uint VCDBA_E_CSHARP_MOUNT_FAILED = 0xc3011536;
        public const uint VCDBA_E_CSHARP_MUTEX_PERMISSION_FAILED = 0xc3011531;
        public const uint VCDBA_E_CSHARP_NETBACKUP_NOT_FOUND = 0xc301152c;
        public const uint VCDBA_E_CSHARP_PING_SERVER_FAILED = 0xc301152e;
        public const uint VCDBA_E_CSHARP_REMOTE_COPY_NOT_READY = 0x83011520;
        public const uint VCDBA_E_CSHARP_REMOTE_REP_INFO = 0xc3011522;
        public const uint VCDBA_E_CSHARP_REMOTE_REP_INFO_CREATE_ERROR = 0xc3011523;
        public const uint VCDBA_E_CSHARP_REPORT_OPEN_ERROR = 0xc301151f;
        public const uint VCDBA_E_CSHARP_RM_CONN_ERROR = 0xc301151e;
        public const uint VCDBA_E_CSHARP_RM_START_PROCESS_FAILED = 0xc3011525;
        public const uint VCDBA_E_CSHARP_SG_VERIFY_ERROR = 0xc301151b;
        public const uint VCDBA_E_CSHARP_TARGET_CONN_ERROR = 0xc3011521;
        public const uint VCDBA_E_CSHARP_TARGET_REMOTE_GROUP_NOT_FOUND = 0xc3011524;
        public const uint VCDBA_E_CSHARP_TIMESTAMP_LENGTH = 0xc301151c;
        public const uint VCDBA_E_CSHARP_UNAUTH_ACCESS = 0xc3011532;
        public const uint VCDBA_E_CSHARP_UNMOUNT_FAILED = 0xc3011537;
        public const uint VCDBA_E_CSHARP_VC_CREATE_FAILED = 0xc3011527;
        public const uint VCDBA_E_CSHARP_VC_MOUNT_FAILED = 0xc3011528;
        public const uint VCDBA_E_CSHARP_VC_NOT_EXIST_ON_LOCAL = 0xc301152b;
        public const uint VCDBA_E_CSHARP_VC_NOT_EXIST_ON_TARGET = 0xc301152a;
        public const uint VCDBA_E_CSHARP_VC_UNMOUNT_FAILED = 0xc3011529;
        public const uint VCDBA_E_CSHARP_VC_VERIFICATION_FAILED = 0xc3011526;
        public const uint VCDBA_E_DATASTORE_ALREADY_MOUNTED = 0xc301141a;
        public const uint VCDBA_E_DATASTORE_ALREADY_UNMOUNTED = 0xc301141d;
        public const uint VCDBA_E_ERROR_RETRIEVING_ZENTETRA_LICENSE = 0xc3011419;
        public const uint VCDBA_E_EXCHANGE_REPAIR = 0xc3011433;
        public const uint VCDBA_E_EXCHANGE_REPAIR_ERROR = 0xc3011434;
        public const uint VCDBA_E_FAIL_TO_OPEN_VCDBA_REG_KEY = 0xc301140c;
        public const uint VCDBA_E_FAIL_TO_RETRIEVE_REP_LOC = 0xc301140b;
        public const uint VCDBA_E_GEN_COMMAND_ERROR = 0xc301144d;
        public const uint VCDBA_E_GEN_ERROR = 0xc3011429;
        public const uint VCDBA_E_IMPORT_INVALID_BKDOC_PATH = 0xc301144a;
        public const uint VCDBA_E_MAX_POLICY_REACHED = 0xc3011420;
        public const uint VCDBA_E_MAX_VOLS_EXCEEDED = 0xc3011427;
        public const uint VCDBA_E_MOUNT_FAILED = 0xc3011445;
        public const uint VCDBA_E_MOUNT_FAIL_SET_MOUNT_POINT = 0xc3011463;
        public const uint VCDBA_E_NBU_OPERATION_IN_PROGRESS = 0xc3011407;
        public const uint VCDBA_E_NO_EXSRVR_INFO = 0xc301142e;
        public const uint VCDBA_E_NO_VCS_FOR_ES = 0xc301140a;
        public const uint VCDBA_E_PROMOTESV_FAILED = 0xc3011413;
        public const uint VCDBA_E_PRV_NOT_INSTALLED = 0xc301141f;
        public const uint VCDBA_E_PRV_SNAPSHOT_NOT_FOUND = 0xc3011441;
        public const uint VCDBA_E_PRV_XML_NOT_FOUND = 0xc301146c;
        public const uint VCDBA_E_REG_EXSRVR_INFO = 0xc3011443;
        public const uint VCDBA_E_REG_INSTALL_PATH = 0xc3011424;
        public const uint VCDBA_E_REG_NBU_INSTALLDIR = 0xc301142a;
        public const uint VCDBA_E_REG_NBU_PATH = 0xc301142b;
        public const uint VCDBA_E_REG_NOT_OPEN_KEY = 0xc3011425;
        public const uint VCDBA_E_REG_REP_CHANGE_PATH_FAILED = 0xc301146e;
        public const uint VCDBA_E_REG_REP_PATH = 0xc3011426;
        public const uint VCDBA_E_REG_VC_SNAPSHOTID = 0xc301142d;
        public const uint VCDBA_E_REMOTE_COPY_EXCEPTION = 0xc301145f;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_CLEANUP = 0xc301145c;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_COMMAND = 0xc301144b;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_CREATE_VC = 0xc301145e;
        /// <summary>
        /// Code 0x1518 sits just below the 0x1519–0x1537 span used by the VCDBA_E_CSHARP_ names.
        /// </summary>
        public const uint VCDBA_E_REMOTE_COPY_FAILED_FIND_RECORD = 0xc3011518;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_GROUP_NOT_FOUND = 0xc301144f;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_NOTIFY = 0xc301145d;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_QUERY_VV = 0xc301144c;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_REP_LOC = 0xc301145b;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_TEMPPATH_LOC = 0xc3011450;
        public const uint VCDBA_E_REMOTE_COPY_FAILED_UNEXPECTED_STATUS = 0xc301144e;
        public const uint VCDBA_E_REMOVE_MOUNTED_VC = 0xc301141b;
        public const uint VCDBA_E_REMOVEVLUN_FAILED = 0xc301140e;
        public const uint VCDBA_E_REMOVEVV_FAILED = 0xc3011410;
        public const uint VCDBA_E_REP_BUILD_FAILED = 0xc3011465;
        public const uint VCDBA_E_REP_READ_TIMESTAMP = 0xc301142c;
        public const uint VCDBA_E_RESTORE_FAILED = 0xc3011423;
        public const uint VCDBA_E_RESTORE_NOT_FOUND_ERROR = 0xc3011448;
        public const uint VCDBA_E_SHOWHOST_FAILED = 0xc3011416;
        public const uint VCDBA_E_SHOWVLUN_FAILED = 0xc3011417;
        public const uint VCDBA_E_SHOWVV_FAILED = 0xc3011411;
        public const uint VCDBA_E_SYSTEM_ERROR_CODE = 0xc3011415;
        public const uint VCDBA_E_SSN_INFO = 0xc3011442;
        public const uint VCDBA_E_TPD_CLI_ERROR_MSG = 0xc301140d;
        public const uint VCDBA_E_TPD_GET_HOST = 0xc3011444;
        public const uint VCDBA_E_UNABLE_CREATE_BACKUP_REG = 0xc3011432;
        public const uint VCDBA_E_UNKNOWN_ERROR = 0xc3011431;
        public const uint VCDBA_E_UNMOUNT_FAILED = 0xc3011440;
        public const uint VCDBA_E_VC_ALREADY_MOUNTED_DEL_ERROR = 0xc301146d;
        public const uint VCDBA_E_VC_ALREADY_UNMOUNTED = 0xc3011468;
        public const uint VCDBA_E_VC_FAILED = 0xc3011421;
        public const uint VCDBA_E_VC_FAILED_VALIDATION = 0xc3011446;
        public const uint VCDBA_E_VC_NOT_FOUND = 0xc3011408;
        public const uint VCDBA_E_VV_EXPOSED = 0xc3011447;
        /// <summary>
        /// VCDBA_I_ values with a leading 0 have severity 0, STATUS_SEVERITY_SUCCESS, and their
        /// codes run from 0x146f to 0x1488.
        /// </summary>
        public const uint VCDBA_I_ZENTETRA_VCDBA_LICENSED = 0x3011471;
        public const uint VCDBA_I_AUTO_MOUNT_NOTE = 0x3011481;
        public const uint VCDBA_I_BACKUP_STARTED = 0x301146f;
        public const uint VCDBA_I_CHECKING_LICENSE = 0x3011474;
        public const uint VCDBA_I_DOSNAPSHOTSET = 0x301147a;
        public const uint VCDBA_I_EXCHANGE_CHECK_DATA = 0x3011485;
        /// <summary>
        /// A leading c gives this VCDBA_I_ value severity 3. The next value and
        /// VCDBA_I_VERIFY_FAILED have it too, and these three codes, 0x1435 to 0x1437, lie among
        /// the VCDBA_E_ codes rather than with the other VCDBA_I_ codes.
        /// </summary>
        public const uint VCDBA_I_EXCHANGE_INVALID_MP = 0xc3011436;
        public const uint VCDBA_I_EXCHANGE_NO_AGENT = 0xc3011435;
        public const uint VCDBA_I_EXCHANGE_NO_VC = 0x3011484;
        public const uint VCDBA_I_EXCHANGE_REPAIR_MSG = 0x3011482;
        public const uint VCDBA_I_EXCHANGE_VC_CREATED_WITH_TIMESTAMP = 0x3011483;
        public const uint VCDBA_I_FINISHED_SEARCH_ACTIVE_DIR = 0x301147f;
        public const uint VCDBA_I_GATHER_WRITER_DATA = 0x301147c;
        public const uint VCDBA_I_IMPORT_SNAPSHOT = 0x3011487;
        public const uint VCDBA_I_MOUNT_NOTE = 0x3011472;
        public const uint VCDBA_I_MOUNTED_DATASTORE = 0x3011473;
        public const uint VCDBA_I_PREPARE_BACKUP = 0x3011479;
        public const uint VCDBA_I_REMOVING_VC = 0x301147d;
        public const uint VCDBA_I_RESTORE_STARTED = 0x3011470;
        public const uint VCDBA_I_SEARCH_ACTIVE_DIR = 0x301147e;
        public const uint VCDBA_I_SEARCH_ACTIVE_DIR_FAILED = 0x3011480;
        public const uint VCDBA_I_SNAPSHOTSET_CREATED = 0x301147b;
        public const uint VCDBA_I_UNMOUNTING_DATASTORE = 0x3011475;
        public const uint VCDBA_I_VC_CREATION_STARTED = 0x3011478;
        public const uint VCDBA_I_VC_CREATED = 0x3011476;
        public const uint VCDBA_I_INIT_VC_CREATION = 0x3011477;
        public const uint VCDBA_I_VERIFY_FAILED = 0xc3011437;
        public const uint VCDBA_I_VERIFY_VC_CREATION = 0x3011486;
        public const uint VCDBA_I_VERIFY_VC_SUCCESS = 0x3011488;
        /// <summary>
        /// VCDBA_VSS_E_ values are severity 3 errors with codes from 0x13ed
        /// (WRITERERROR_INCONSISTENTSNAPSHOT) to 0x1406; this one is 0x13f3. Code 0x1401, inside
        /// that span, belongs to VCDBA_E_BIND_DOMAIN.
        /// </summary>
        public const uint VCDBA_VSS_E_BAD_STATE = 0xc30113f3;
        public const uint VCDBA_VSS_E_CORRUPT_XML_DOCUMENT = 0xc30113ff;
        public const uint VCDBA_VSS_E_FLUSH_WRITES_TIMEOUT = 0xc3011402;
        public const uint VCDBA_VSS_E_HOLD_WRITES_TIMEOUT = 0xc3011403;
        public const uint VCDBA_VSS_E_INVALID_XML_DOCUMENT = 0xc3011400;
        public const uint VCDBA_VSS_E_OBJECT_ALREADY_EXISTS = 0xc30113fd;
        public const uint VCDBA_VSS_E_OBJECT_NOT_FOUND = 0xc30113fa;
        public const uint VCDBA_VSS_E_PROVIDER_ALREADY_REGISTERED = 0xc30113f6;
        public const uint VCDBA_VSS_E_PROVIDER_IN_USE = 0xc30113f9;
        public const uint VCDBA_VSS_E_PROVIDER_NOT_REGISTERED = 0xc30113f7;
        public const uint VCDBA_VSS_E_PROVIDER_VETO = 0xc30113f8;
        public const uint VCDBA_VSS_E_SNAPSHOT_SET_IN_PROGRESS = 0xc3011406;
        public const uint VCDBA_VSS_E_UNEXPECTED_PROVIDER_ERROR = 0xc30113fe;
        public const uint VCDBA_VSS_E_UNEXPECTED_WRITER_ERROR = 0xc3011405;
        public const uint VCDBA_VSS_E_VOLUME_NOT_SUPPORTED = 0xc30113fb;
        public const uint VCDBA_VSS_E_VOLUME_NOT_SUPPORTED_BY_PROVIDER = 0xc30113fc;
        public const uint VCDBA_VSS_E_WRITER_ALREADY_SUBSCRIBED = 0xc30113f5;
        public const uint VCDBA_VSS_E_WRITER_INFRASTRUCTURE = 0xc30113f4;
        public const uint VCDBA_VSS_E_WRITERERROR_INCONSISTENTSNAPSHOT = 0xc30113ed;
        public const uint VCDBA_VSS_E_WRITERERROR_NONRETRYABLE = 0xc30113f1;
        public const uint VCDBA_VSS_E_WRITERERROR_OUTOFRESOURCES = 0xc30113ee;
        public const uint VCDBA_VSS_E_WRITERERROR_RETRYABLE = 0xc30113f0;
        public const uint VCDBA_VSS_E_WRITERERROR_TIMEOUT = 0xc30113ef;
        public const uint VCDBA_VSS_E_WRITER_NOT_RESPONDING = 0xc30113f2;
        /// <summary>
        /// The three asynchronous status values all have severity 0 and take consecutive codes:
        /// pending 0x1451, finished 0x1452 and cancelled 0x1453. Because they share a severity,
        /// tell them apart by comparing a status to the exact constant.
        /// </summary>
        public const uint VCDBA_VSS_S_ASYNC_CANCELLED = 0x3011453;
        public const uint VCDBA_VSS_S_ASYNC_FINISHED = 0x3011452;
        public const uint VCDBA_VSS_S_ASYNC_PENDING = 0x3011451;
        /// <summary>
        /// VSS3PAR_ configuration errors have severity 3, facility 0x303 and codes 0x0ed9 to
        /// 0x0eed. The one configuration warning follows at 0x0eee.
        /// </summary>
        public const uint VSS3PAR_E_CFG_ACCESS_CFG_CONN = 0xc3030ee0;
        public const uint VSS3PAR_E_CFG_ACCESS_CONN_SETUP = 0xc3030edb;
        public const uint VSS3PAR_E_CFG_CANNOT_READ_NODE_ENTRY = 0xc3030ede;
        public const uint VSS3PAR_E_CFG_CANNOT_REMOVE_DEFAULT = 0xc3030edd;
        public const uint VSS3PAR_E_CFG_FAILED_ACCESS_LOG = 0xc3030eec;
        public const uint VSS3PAR_E_CFG_FAILED_ACCESS_PWINFO = 0xc3030ee3;
        public const uint VSS3PAR_E_CFG_FAILED_CREATE_PWINFO = 0xc3030ee2;
        public const uint VSS3PAR_E_CFG_FAILED_CRYPTO = 0xc3030eea;
        public const uint VSS3PAR_E_CFG_FAILED_GET_LICENSE_INFO = 0xc3030ee6;
        public const uint VSS3PAR_E_CFG_FAILED_GET_SYSINFO = 0xc3030ee5;
        public const uint VSS3PAR_E_CFG_FAILED_GET_VC_LICENSE = 0xc3030ee8;
        public const uint VSS3PAR_E_CFG_FAILED_GET_VSS_LICENSE = 0xc3030ee7;
        public const uint VSS3PAR_E_CFG_FAILED_SPAWN_INFORMCLI = 0xc3030eed;
        public const uint VSS3PAR_E_CFG_FAILED_VERIFY_CREDENTIAL = 0xc3030ee4;
        public const uint VSS3PAR_E_CFG_INVALID_LOGLEVEL = 0xc3030eeb;
        public const uint VSS3PAR_E_CFG_INVALID_RETRY_VALUE = 0xc3030eda;
        public const uint VSS3PAR_E_CFG_INVALID_SSL_OPTION = 0xc3030ee1;
        public const uint VSS3PAR_E_CFG_INVALID_TIMEOUT_VALUE = 0xc3030ed9;
        public const uint VSS3PAR_E_CFG_NO_CONFIG_FOUND = 0xc3030edc;
        public const uint VSS3PAR_E_CFG_PWF_INFO_NOT_FOUND = 0xc3030edf;
        public const uint VSS3PAR_E_CFG_VSS_LICENSE_EXPIRED = 0xc3030ee9;
        public const uint VSS3PAR_W_CFG_NO_DEFAULT_CONFIG = 0x83030eee;
        /// <summary>
        /// Configuration information values have a leading 4, which is severity 1, and codes 0x0f0b
        /// to 0x0f14, declared in code order.
        /// </summary>
        public const uint VSS3PAR_I_CFG_UPDATED_STR = 0x43030f0b;
        public const uint VSS3PAR_I_CFG_CURRENT_STR = 0x43030f0c;
        public const uint VSS3PAR_I_CFG_CONFIG_CREATED = 0x43030f0d;
        public const uint VSS3PAR_I_CFG_RESTART_REQUIRED = 0x43030f0e;
        public const uint VSS3PAR_I_CFG_SSL_ENABLED = 0x43030f0f;
        public const uint VSS3PAR_I_CFG_SSL_DISABLED = 0x43030f10;
        public const uint VSS3PAR_I_CFG_LOG_UPDATED = 0x43030f11;
        public const uint VSS3PAR_I_CFG_LOG_CURRENT = 0x43030f12;
        public const uint VSS3PAR_I_CFG_REMOVED = 0x43030f13;
        public const uint VSS3PAR_I_CFG_SET_DEFAULT = 0x43030f14;
        /// <summary>
        /// VSS3PAR_ERROR_ values have severity 3, facility 0x303 and codes from 0x13ba to 0x13d2,
        /// with 0x13c4 not used by any name.
        /// </summary>
        public const uint VSS3PAR_ERROR_ALLOCATEMEM = 0xc30313bc;
        public const uint VSS3PAR_ERROR_CLI_EXEC = 0xc30313be;
        public const uint VSS3PAR_ERROR_CLI_INSTALL = 0xc30313d1;
        public const uint VSS3PAR_ERROR_CLI_SETUP = 0xc30313bd;
        public const uint VSS3PAR_ERROR_DEV_IOCTL = 0xc30313cd;
        public const uint VSS3PAR_ERROR_ENV_SETUP = 0xc30313d2;
        public const uint VSS3PAR_ERROR_FILE_CREATE = 0xc30313c2;
        public const uint VSS3PAR_ERROR_FILE_OPEN = 0xc30313c1;
        public const uint VSS3PAR_ERROR_FILE_OPEN_MAP = 0xc30313c0;
        public const uint VSS3PAR_ERROR_INVALID_TOKEN = 0xc30313bf;
        public const uint VSS3PAR_ERROR_LUN_NOT_IDENTIFIED = 0xc30313ca;
        public const uint VSS3PAR_ERROR_LUN_NOT_IDENTIFIED2 = 0xc30313cb;
        public const uint VSS3PAR_ERROR_LUN_NOT_SUPPORT = 0xc30313c9;
        public const uint VSS3PAR_ERROR_NULL_DEV = 0xc30313cc;
        public const uint VSS3PAR_ERROR_REGISTER_OPEN = 0xc30313c8;
        public const uint VSS3PAR_ERROR_REGISTERKEY_QUERY = 0xc30313c7;
        public const uint VSS3PAR_ERROR_REGISTERVAL_QUERY = 0xc30313c6;
        public const uint VSS3PAR_ERROR_ROUTINE_ORDER = 0xc30313d0;
        public const uint VSS3PAR_ERROR_SCSI_INQUIRY = 0xc30313c5;
        public const uint VSS3PAR_ERROR_SNAP_EXCEED = 0xc30313bb;
        public const uint VSS3PAR_ERROR_SNAP_FEATURE_UNSUPPORT = 0xc30313ba;
        public const uint VSS3PAR_ERROR_SNAP_INFO = 0xc30313ce;
        public const uint VSS3PAR_ERROR_SNAP_SETID = 0xc30313cf;
        public const uint VSS3PAR_ERROR_SYSTEM = 0xc30313c3;
        /// <summary>
        /// Every field here is zero: severity 0, facility 0 and code 0, while the other VSS3PAR_
        /// values carry facility 0x303. It equals STATUS_SEVERITY_SUCCESS and default(uint), so a
        /// uint left at its default compares equal to it.
        /// </summary>
        public const uint VSS3PAR_EVENTLOG_INFO_ATL_MESSAGE = 0;
        /// <summary>
        /// VSS3PAR_INFO_ values with a leading 0 have severity 0. Their codes lie between 0x1388
        /// (ONLOAD) and 0x13b3, below the error codes.
        /// </summary>
        public const uint VSS3PAR_INFO_CLI_EXEC = 0x30313b1;
        /// <summary>
        /// A leading 8 gives this value severity 2, a warning, at code 0x139e, next to
        /// VSS3PAR_WARN_READONLYVOL at 0x139d.
        /// </summary>
        public const uint VSS3PAR_INFO_SERVICEMSG = 0x8303139e;
        public const uint VSS3PAR_INFO_SNAP_CREATE = 0x30313b0;
        public const uint VSS3PAR_INFO_ENDPREPARE = 0x303139c;
        public const uint VSS3PAR_INFO_ONLOAD = 0x3031388;
        public const uint VSS3PAR_INFO_UNLOAD = 0x3031389;
        public const uint VSS3PAR_INFO_SNAPVOL_CREATE = 0x30313b2;
        public const uint VSS3PAR_INFO_SNAPVOL_REMOVE = 0x30313b3;
        /// <summary>
        /// Severity 2, facility 0x303 and code 0x139d. The value one code above it,
        /// VSS3PAR_INFO_SERVICEMSG at 0x139e, also has severity 2.
        /// </summary>
        public const uint VSS3PAR_WARN_READONLYVOL = 0x8303139d;
    }
}
