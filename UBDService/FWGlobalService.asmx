<%@ WebService Language="C#" Class="FWGlobalService" %>
